/*
 * Language entity with a display name, an identifier string and a numeric code.
 */
using TellaLin.Dao.Core;

namespace TellaLin.Dao.Localization
{
	public interface ILanguage : IEntity
	{
		string Name { get; set; }
		string Identifier { get; set; }
		int Code { get; set; }
	}
}
