using System.Xml.Linq;

namespace Xpdl_2._0.Impl
{
    /// <summary>
    /// Базовый интерфейс, через который осуществляется загрузка/выгрузка данных 
    /// в/из XML(XDPL) пакет.
    /// </summary>
    public interface IXmlStorage
    {
        /// <summary>
        /// Загрузить из предоставленного XML дерева данные.
        /// </summary>
        /// <param name="parent">Элемент, являющийся корнем загружаемого XML
        /// документа.</param>
        void ReadXml(XElement parent);

        /// <summary>
        /// Выгрузить данные в XML дерево.
        /// </summary>
        /// <param name="parent">Элемент - родитель узла выгружаемого XML
        /// документа.</param>
        void WriteXml(XElement parent);
    }
}
