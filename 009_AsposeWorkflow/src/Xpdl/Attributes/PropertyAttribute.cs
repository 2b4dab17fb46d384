/*
 * Carries the display metadata attached to fields with [Property(...)]: a name, a category, a
 * description, an optional default value, and an editor and type converter. The editor and
 * converter are kept as assembly-qualified type-name strings, not Type objects. Each of the five
 * constructors fills a different subset of these values, and any value a constructor does not set
 * stays null. Every value is fixed at construction and can only be read back through the getters.
 */
#region

using System;

#endregion

namespace Aspose.Workflow.Xpdl.Attributes
{
    public class PropertyAttribute : Attribute
    {
        private readonly string category;

        private readonly object defaultValue;

        private readonly string description;

        private readonly string editor;

        private readonly string name;

        private readonly string typeConverter;

        /// <summary>
        /// Both editor and typeConverter must be non-null. Their AssemblyQualifiedName is read
        /// here, so a null Type throws NullReferenceException before the attribute exists.
        /// </summary>
        public PropertyAttribute(string name,
                                 string category,
                                 string description,
                                 object defaultValue,
                                 Type editor,
                                 Type typeConverter)
        {
            this.name = name;
            this.category = category;
            this.defaultValue = defaultValue;
            this.description = description;
            this.editor = editor.AssemblyQualifiedName;
            this.typeConverter = typeConverter.AssemblyQualifiedName;
        }

        public PropertyAttribute(string name,
                                 string category,
                                 string description,
                                 Type editor,
                                 Type typeConverter)
        {
            this.name = name;
            this.category = category;
            this.description = description;
            this.editor = editor.AssemblyQualifiedName;
            this.typeConverter = typeConverter.AssemblyQualifiedName;
        }

        public PropertyAttribute(string name,
                                 string category,
                                 string description)
        {
            this.name = name;
            this.category = category;
            this.description = description;
        }

        /// <summary>
        /// This overload leaves Name null, so code that reads Name must allow for that.
        /// </summary>
        public PropertyAttribute(string category,
                                 string description)
        {
            this.category = category;
            this.description = description;
        }

        public PropertyAttribute(string name,
                                 string category,
                                 string description,
                                 object defaultValue)
        {
            this.name = name;
            this.category = category;
            this.defaultValue = defaultValue;
            this.description = description;
        }

        public string Name
        {
            get { return name; }
        }

        public string Category
        {
            get { return category; }
        }

        public string Description
        {
            get { return description; }
        }

        public string Editor
        {
            get { return editor; }
        }

        public string TypeConverter
        {
            get { return typeConverter; }
        }

        /// <summary>
        /// This is null both when no default was given and when null was passed as the default, and
        /// the two cases can't be told apart.
        /// </summary>
        public object DefaultValue
        {
            get { return defaultValue; }
        }
    }
}
