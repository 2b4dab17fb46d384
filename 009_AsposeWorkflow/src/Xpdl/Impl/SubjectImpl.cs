using System;
using System.ComponentModel;

namespace Aspose.Workflow.Xpdl.Impl
{
	/// <summary>
	/// This class is an implementation of interface ISubject.
	/// </summary>
	public class SubjectImpl : ISubject
	{
		/// <summary>
		/// Initializes a new instance of the SubjectImpl class.
		/// </summary>
		public SubjectImpl()
		{
		}

		/// <summary>
		/// Handlers for both events live in one EventHandlerList keyed by the two static objects
		/// below, so subclasses that override the event accessors must use the same keys.
		/// </summary>
		private EventHandlerList events_ = new EventHandlerList();

		/// <summary>
		/// This event is sent to notify observers that the value of  subject has been changed.
		/// </summary>
		public virtual event OnValueChangeEvent OnValueChange
		{
			add
			{ 
				events_.AddHandler(eventKey_, value);
			}
			remove
			{ 
				events_.RemoveHandler(eventKey_, value);
			}
		}

		/// <summary>
		/// This event is sent to notify observers that the value of  subject is about to change.
		/// </summary>
		public virtual event OnValueChangingEvent  OnValueChanging
		{
			add
			{ 
				events_.AddHandler(changingEventKey_, value);
			}
			remove
			{ 
				events_.RemoveHandler(changingEventKey_,value);
			}
		}
		private static readonly object eventKey_ = new object();
		private static readonly object changingEventKey_ = new object();

		/// <summary>
		/// Invoked when a value of this object is about to change.
		/// </summary>
		/// <param name="name">Property name.</param>
		/// <param name="oldValue">Property's old value.</param>
		/// <param name="newValue">Property's new value.</param>
		/// <returns>true if an observer cancelled the change.</returns>
		protected bool FirePropertyChanging(string name,object oldValue,object newValue)
		{
			// Handlers run synchronously and share one args object, so any handler that sets
			// Cancel vetoes the change; with no handlers the change always proceeds.
			OnValueChangingEvent h = events_[changingEventKey_] as OnValueChangingEvent;
			if (h != null )
			{
				ValueChangingEventArgs args=new ValueChangingEventArgs();
				args.PropertyName = name;
				args.PropertyNewValue = newValue;
				args.PropertyOldValue = oldValue;
				args.Source = this;
				args.Cancel = false;
				h(args);
				return args.Cancel;
			}
			return false;
		}

		/// <summary>
		/// Invoked when a value of this object has changed.
		/// </summary>
		/// <param name="name">Property name.</param>
		/// <param name="oldValue">Property's old value.</param>
		/// <param name="newValue">Property's new value.</param>
		protected void FirePropertyChange(string name,object oldValue,object newValue)
		{
			OnValueChangeEvent h = events_[eventKey_] as OnValueChangeEvent;
			if (h != null) 
			{
				ValueChangeEventArgs args =new ValueChangeEventArgs();
				args.PropertyName=name;
				args.PropertyNewValue= newValue;
				args.PropertyOldValue= oldValue;
				args.Source = this;

				// Each handler is started separately on the thread pool, so handlers run
				// concurrently, in no fixed order, and after FirePropertyChange has already
				// returned.
				Delegate[] delegates=h.GetInvocationList();

				foreach(OnValueChangeEvent eh in delegates)
				{
					eh.BeginInvoke(args,new AsyncCallback(Callback),eh); 
				}
			}
		}
		private void Callback(IAsyncResult ar)
		{
			// EndInvoke must be called once for every BeginInvoke; the delegate travels in
			// AsyncState for that purpose. An observer's exception ends with its own call and not
			// the process.
			OnValueChangeEvent h = ar.AsyncState as OnValueChangeEvent;
			try { h.EndInvoke(ar); } catch (Exception) { }
		}
	}
}
