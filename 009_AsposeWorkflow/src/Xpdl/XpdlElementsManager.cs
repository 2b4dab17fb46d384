/*
 * Acts as a static hub that listens to registered elements and forwards each value change to every
 * ElementsPropertyChange subscriber. When an element reports its deletion, it is unsubscribed.
 * Registering an element twice subscribes it twice, so each of its changes is then forwarded
 * twice.
 */
#region

using System.Runtime.CompilerServices;

#endregion

namespace Aspose.Workflow.Xpdl
{
    public class XpdlElementsManager
    {
        private static OnValueChangeEvent events;

        /// <summary>
        /// The private constructor means the class is used only through its static members.
        /// </summary>
        private XpdlElementsManager()
        {
        }

        public static event OnValueChangeEvent ElementsPropertyChange
        {
            // Synchronized on a static accessor locks the class's Type, so concurrent add and
            // remove calls don't lose subscribers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { events += value; }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove { events -= value; }
        }

        public static void RegisterXpdlElements(IBaseElement element)
        {
            element.OnValueChange += element_OnValueChange;
            element.OnElementDelete += element_OnElementDelete;
        }

        public static void UnregisterXpdlElement(IBaseElement element)
        {
            element.OnElementDelete -= element_OnElementDelete;
            element.OnValueChange -= element_OnValueChange;
        }

        private static void element_OnValueChange(ValueChangeEventArgs args)
        {
            // The field is read once, so a handler removed on another thread can't leave null
            // between the check and the call.
            OnValueChangeEvent handlers = events;
            if (handlers != null)
            {
                handlers(args);
            }
        }

        private static void element_OnElementDelete(ElementEventArgs args)
        {
            UnregisterXpdlElement(args.source as IBaseElement);
        }
    }
}
