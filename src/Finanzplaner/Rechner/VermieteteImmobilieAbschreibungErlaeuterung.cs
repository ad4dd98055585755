/*
 * Maps a depreciation kind to a statute citation and its web reference for display; kinds without
 * a mapping, and Clear, leave both strings empty.
 */
namespace Finanzplaner.Rechner;

public sealed class VermieteteImmobilieAbschreibungErlaeuterung
{
	public string Paragraph { get; set; }

	public string Link { get; set; }

	public void Clear()
	{
		Paragraph = "";
		Link = "";
	}

	/// <summary>
	/// Each known kind sets both strings together, and linear4 and linear3 share the same citation.
	/// Any other value falls through to empty strings, so a caller never sees a pair left over from
	/// an earlier call.
	/// </summary>
	public void Set(eAbschreibungsart art)
	{
		if (art == eAbschreibungsart.linear3Neubau)
		{
			Paragraph = "§ 7 Abs. 4 EStG Satz 1 Nr. 2a";
			Link = "https://www.gesetze-im-internet.de/estg/__7.html";
		}
		else if (art == eAbschreibungsart.linear20)
		{
			Paragraph = "§ 7 Abs. 4 EStG Satz 1 Nr. 2b";
			Link = "https://www.gesetze-im-internet.de/estg/__7.html";
		}
		else if (art == eAbschreibungsart.linear4)
		{
			Paragraph = "§ 7 Abs. 4 Satz 1 Nr. 1 EStG";
			Link = "https://www.gesetze-im-internet.de/estg/__7.html";
		}
		else if (art == eAbschreibungsart.linear3)
		{
			Paragraph = "§ 7 Abs. 4 Satz 1 Nr. 1 EStG";
			Link = "https://www.gesetze-im-internet.de/estg/__7.html";
		}
		else if (art == eAbschreibungsart.degressiv)
		{
			Paragraph = "§ 7 Abs. 5 Nr. 3c EStG";
			Link = "https://www.gesetze-im-internet.de/estg/__7.html";
		}
		else if (art == eAbschreibungsart.erheohte)
		{
			Paragraph = "§ 7h EStG";
			Link = "https://www.gesetze-im-internet.de/estg/__7h.html";
		}
		else if (art == eAbschreibungsart.linear90)
		{
			Paragraph = "§ 10f EStG";
			Link = "https://www.gesetze-im-internet.de/estg/__10f.html";
		}
		else
		{
			Paragraph = "";
			Link = "";
		}
	}
}
