/*
 * Keeps a back-navigation history for each session: a list of HistoryItem URLs plus a current
 * index, both stored in Session and created on first read. Redirect removes the entries after the
 * current page, appends the target, points the index at it and then redirects. GoBack finds the
 * current URL in the list, moves the index back one entry and redirects there. OnCancelButtonClick
 * does the same index bookkeeping without redirecting. The EraseItem methods remove an entry at an
 * offset from the index. Every member needs HttpContext.Current with session state.
 */
using System.Collections.Generic;
using System;
using System.Linq;
using System.Web;

namespace eXPorter2WebApplication.WebLogic
{
	public class HistoryManager
	{
		private static List<HistoryItem> history
		{
			get
			{
				// A new list is stored in Session right away, so later Add and RemoveAt calls act
				// on the session's own instance.
				List<HistoryItem> l = HttpContext.Current.Session[oldWSKeys.HistoryManager] as List<HistoryItem>;
				if (l == null)
				{
					l = new List<HistoryItem>();
					HttpContext.Current.Session[oldWSKeys.HistoryManager] = l;
				}
				return l;
			}
		}

		private static int historyIndex
		{
			get
			{
				object oInt = HttpContext.Current.Session[oldWSKeys.HistoryIndex];
				if (oInt != null)
				{
					return (int)oInt;
				}
				// When no index has been stored yet, the index is 0.
				return 0;
			}
			set
			{
				HttpContext.Current.Session[oldWSKeys.HistoryIndex] = value;
			}
		}

		#region Public members

		public static void GoBack()
		{
			string redirectUrl = ActualGoBackAndReturnUrl();

			if (redirectUrl != null)
			{
				HttpContext.Current.Response.Redirect(redirectUrl, true);
			}
		}

		public static void OnCancelButtonClick()
		{
			ActualGoBackAndReturnUrl();
		}

		/// <summary>
		/// Relative index of the entry before an export results page: the report's runtime variables page.
		/// </summary>
		public const int HistoryOfEp = -1;

		public static void EraseItem(int relIndex)
		{
			// The index is clamped to the last entry because removals can leave historyIndex past
			// the end; for example, with 5 entries, index 6 and relIndex -1, it removes entry 3.
			// An index out of range removes nothing.
			int index = Math.Min(history.Count - 1, historyIndex) + relIndex;
			if (index >= 0 && index < history.Count)
			{
				history.RemoveAt(index);
			}
		}

		public static void EraseItemIfContains(int relIndex, string text)
		{
			int index = Math.Min(history.Count - 1, historyIndex) + relIndex;
			// The URL must contain text, ignoring case, for the entry to be removed.
			if (index >= 0 && index < history.Count && history[index].relativeUrl.ToLower().Contains(text.ToLower()))
			{
				history.RemoveAt(index);
			}
		}

		#endregion

		#region Private methods

		static string ActualGoBackAndReturnUrl()
		{
			string currentUrl = HttpContext.Current.Request.AppRelativeCurrentExecutionFilePath + HttpContext.Current.Request.Url.Query;

			// After a back step the index sits before the end, so the search runs down from the
			// index; otherwise it runs from the last entry. Entry 0 is never matched because it
			// has nothing before it. For example, [A,B,C] with index 2 on page C sets the index to
			// 1 and returns B.
			if (historyIndex < history.Count - 1)
			{
				for (int i = historyIndex; i > 0; i--)
				{
					if (HttpUtility.UrlDecode(history[i].relativeUrl) == HttpUtility.UrlDecode(currentUrl))
					{
						historyIndex = i - 1;
						return history[i - 1].relativeUrl;
					}
				}
			}
			else
			{
				for (int i = history.Count - 1; i > 0; i--)
				{
					if (HttpUtility.UrlDecode(history[i].relativeUrl) == HttpUtility.UrlDecode(currentUrl))
					{
						historyIndex = i - 1;
						return history[i - 1].relativeUrl;
					}
				}
				// When the current URL is not found, the last entry is returned and becomes the
				// index.
				if (history.Count > 0)
				{
					historyIndex = history.Count - 1;
					return history[history.Count - 1].relativeUrl;
				}
			}
			// Null is returned for an empty history, or when the current URL is not found between
			// 1 and the index; GoBack then does nothing.
			return null;
		}

		public static void Redirect(string url)
		{
			Redirect(url, false);
		}

		public static void Redirect(string url, bool endResponse)
		{
			// Forward entries are trimmed before the Add, so the new URL follows the current page;
			// for example, [A,B,C] on page B with a redirect to D becomes [A,B,D] with index 2.
			RemoveForwardHistory();
			history.Add(new HistoryItem(url));
			historyIndex = history.Count - 1;
			HttpContext.Current.Response.Redirect(url, endResponse);
		}

		private static void RemoveForwardHistory()
		{
			string currentUrl = HttpContext.Current.Request.AppRelativeCurrentExecutionFilePath + HttpContext.Current.Request.Url.Query;

			int index = Math.Min(history.Count - 1, historyIndex);
			// The list is scanned backwards from the clamped index for the current page; if the
			// page is not found, nothing is removed and the new URL is appended after all existing
			// entries.
			for (int i = index; i >= 0; i--)
			{
				HistoryItem hi = history[i];
				if (HttpUtility.UrlDecode(hi.relativeUrl) == HttpUtility.UrlDecode(currentUrl))
				{
					if (i + 1 >= history.Count)
					{
						break;
					}
					history.RemoveRange(i + 1, history.Count - i - 1);
					break;
				}
			}
		}
		
		#endregion
	}
}
