using System;
using System.Collections;
using System.Collections.Generic;
using Xpdl_2._0.Impl;

namespace Aspose.Workflow.Xpdl
{
    /// <summary>
    /// Базовый интерфейс элемента, который входит в дерево объектов, представляющих процес.
    /// </summary>
    public interface IBaseElement :ISubject
    {
        /// <summary>
        /// Устанавливает значение свойства.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="v"></param>
        void SetValue(string name, object v);

        /// <summary>
        /// Получает значение свойства
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        object GetValue(string name);

        /// <summary>
        /// Массив имен свойств
        /// </summary>
        /// <returns></returns>
        string[] GetPropertyNames();

        /// <summary>
        /// Удаление.
        /// </summary>
        void Delete();

        /// <summary>
        /// Нормализация. Привязка ссылок между элементами дерева.
        /// </summary>
        void Normalize();

        /// <summary>
        /// Свойство для установки/получения признака, запрещает/разрешает модификацию и удаление, а также добавление новых атрибутов.
        /// </summary>
        bool IsReadOnly { get; set; }

        /// <summary>
        /// Свойство для установки/получения признака, запрещает/разрешает модификацию
        /// </summary>
        bool IsMoveable { get; set; }

        /// <summary>
        /// При удалении текущего элемента уведомляет элементы, имеющие ссылки на него, что его больше нет.
        /// </summary>
        event OnElementDeleteEvent OnElementDelete;
    }

    /// <summary>
    /// Интерфейс родительского элемента. Может содержать как любые другие элементы.
    /// </summary>
    public interface IParent :IChild
    {
        /// <summary>
        /// Добавляет дочерний элемент.
        /// </summary>
        /// <param name="child">Дочерний элемент.</param>
        void Add(IChild child);

        /// <summary>
        /// Удаляет дочерний элемент.
        /// </summary>
        /// <param name="child">Дочерний элемент.</param>
        void Remove(IChild child);

        /// <summary>
        /// Проверяет, содержит ли текущий элемент указанный дочерний элемент.
        /// </summary>
        /// <param name="child">Дочерний элемент.</param>
        /// <returns>True, если содержит.</returns>
        bool Contains(IChild child);

        /// <summary>
        /// Список дочерних элементов указанного типа.
        /// </summary>
        /// <param name="childType">Тип дочерних элементов.</param>
        /// <returns>Массив дочерних элементов.</returns>
        Array GetChildren(Type childType);
    }

    /// <summary>
    /// Интерфейс коллекции, представляющей один из множественных элементов XDPL пакета, закрепленных 
    /// правилами схемы за родительским элементом. Используется для доступа для работ с дочерними.
    /// </summary>
    public interface IXpdlCollection :IBaseElement, IList
    {
        /// <summary>
        /// Массив элементов, которые хранит коллекция.
        /// </summary>
        /// <returns>Массив.</returns>
        Array ToArray();
    }    
}
