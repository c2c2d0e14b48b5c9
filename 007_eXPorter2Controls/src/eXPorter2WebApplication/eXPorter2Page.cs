/*
 * An abstract generic page that lazily gathers a T parameter object and provides menu title and
 * page title helpers.
 */
using System;
using eXPorter2Controls;
using eXPorter2Logic;

namespace eXPorter2WebApplication
{
	public abstract class eXPorter2Page<T> : ePage, IMenuController, IControl where T : class, IGather, new()
	{
		private T parameters = default(T);
		public T Parameters
		{
			get
			{
				// A new T is kept only if Gather returns true; otherwise null is returned and
				// gathering is retried on the next access.
				if (parameters == null)
				{
					T tmpParams = new T();
					if (tmpParams.Gather())
					{
						parameters = tmpParams;
					}
				}
				return parameters;
			}
		}
		
        protected override void OnLoad(EventArgs e)
        {
			// Forces parameters to be gathered before the base OnLoad runs load handlers.
			T tmpParams = Parameters;
			base.OnLoad(e);
        }
		public string GetUniqueString()
		{
			return this.ID + this.GetType().Name;
		}
		public virtual string GetMenuTitle()
		{
			return string.Empty;
		}
		protected void SetTitle(object objTitle)
		{
			if (objTitle != null)
			{
				// Any exception while setting the title is swallowed, so the title is simply left
				// as it was.
				try
				{
                    this.Page.Title = eXPorter2Common.Common.GetAppFullName() + " :: " + objTitle.ToString();
                }
				catch (Exception)
				{
				}
			}
		}
	}
}
