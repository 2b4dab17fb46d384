using System;

namespace Aspose.Workflow.Xpdl.Attributes
{
    /// <summary>
    /// Attribute to tag any object to associate the PropertyGrid.NET property display with the object.
    /// </summary>
	public class PropertyAttribute : Attribute
	{
		/// <summary>
        /// Constructor initializes editor, typeconverter, and the description.
		/// </summary>
		/// <example>Attribute extensions can be assigned on a property as follows : 
        /// <code>
        /// [PropertyAttribute("Name","Property","This is a sample, default name is x")]
        /// </code> </example>
		public PropertyAttribute ( string name, string category, string description, object defaultValue, Type editor, Type typeConverter )
		{
			this.name		    = name;
			this.category 	    = category;
			this.defaultValue   = defaultValue;
			this.description    = description;
			// Both editor and typeConverter must be non-null here, or reading
			// AssemblyQualifiedName throws; only the name strings are stored.
			this.editor  	    = editor.AssemblyQualifiedName;
			this.typeConverter  = typeConverter.AssemblyQualifiedName;
		}

		/// <summary>
        /// Constructor initializes editor, typeconverter, and the description.
		/// </summary>
		/// <example>Attribute extensions can be assigned on a property as follows : 
        /// <code>
        /// [PropertyAttribute("Name","Property","This is a sample, default name is x")]
        /// </code> </example>
		public PropertyAttribute ( string name, string category, string description, Type editor, Type typeConverter )
		{
			// Unlike the six-argument constructor, this one leaves DefaultValue null.
			this.name		= name;
			this.category 	= category;
			this.description= description;
			this.editor  	= editor.AssemblyQualifiedName;
			this.typeConverter  = typeConverter.AssemblyQualifiedName;
		}

		/// <summary>
        /// Constructor initializes the name, category and the description.
		/// </summary>
		/// <example>Attribute extensions can be assigned on a property as follows : 
        /// <code>
        /// [PropertyAttribute("Name","Property","This is a sample, default name is x")]
        /// </code> </example>
		public PropertyAttribute ( string name, string category, string description )
		{
			// Editor, TypeConverter and DefaultValue stay null with this constructor.
			this.name		= name;
			this.category 	= category;
			this.description= description;
		}

		/// <summary>
        /// Constructor initializes the category and the description.
		/// </summary>
		public PropertyAttribute ( string category, string description )
		{
            // Name is left null, so consumers must not rely on it being set.
            this.category = category;
			this.description= description;
		}

		/// <summary>
        /// Constructor initializes the name, category, default value and the description.
		/// </summary>
		public PropertyAttribute ( string name, string category, string description, object defaultValue )
		{
			// Editor and TypeConverter stay null here, so a default value can be given without
			// naming any editor types.
			this.name		= name;
			this.category 	= category;
			this.defaultValue 	= defaultValue;
			this.description= description;
		}
		public string Name
		{
			get{ return this.name; }
		}

		public string Category
		{
			get{ return this.category; }
		}

		public string Description
		{
			get{ return this.description; }
		}

		public string Editor
		{
			get{ return this.editor; }
		}

		public string TypeConverter
		{
			get{ return this.typeConverter; }
		}

		public object DefaultValue
		{
			get{ return this.defaultValue; }
		}

		private string name;
		private string category;
		private object defaultValue;
		private string description;
		private string editor;
		private string typeConverter;
	}
}
