namespace Aspose.Workflow.Xpdl
{
    /// <summary>
    /// Represents event arguments when a property value has changed
    /// </summary>
    public sealed class ValueChangeEventArgs
    {
        /// <summary>
        /// Gets or sets the name of the changed property
        /// </summary>
        public string PropertyName;

        /// <summary>
        /// The object that initialized the event
        /// </summary>
        public ISubject Source;

        /// <summary>
        /// Gets or sets the value of the property before the change
        /// </summary>
        public object PropertyOldValue;

        /// <summary>
        /// Gets or sets the new value of the property after the change
        /// </summary>
        public object PropertyNewValue;

    }    
}
