/*
 * Exception type with no extra data, told apart only by its type.
 */
using System;
using System.Web.UI;

namespace eXPorter2Logic.fileManager
{
	public class NewSessionException : Exception
	{
		public NewSessionException()
		{
		}
	}
}
