/*
 * Value object for one language entry, with a name, an identifier and a numeric code, mapped to
 * the Language table; ToString shows the name, and CreateNewObject returns a blank instance
 * through ICreateObject.
 */
using System;

using PrilaVia.Data;

using TellaLin.Dao.Core;
using TellaLin.Dao.Localization;

namespace TellaLin.Business.Client.Localization
{
	[Serializable]
	[Table("Language")]
	public class Language : ValueObject, ILanguage, ICreateObject
	{
		private string name;
		private string identifier;
		private int code;
		
		
		public string Name
		{
			get { return name; }
			set { name= value; }
		}
		
		public string Identifier
		{
			get { return identifier; }
			set { identifier= value; }
		}
		
		public int Code
		{
			get { return code; }
			set { code= value; }
		}
		
		public override string ToString()
		{
			return Name;
		}
		
		#region ICreateObject Members

		public IValueObject CreateNewObject()
		{
			return new Language();
		}

		#endregion
	}
}
