/*
 * English text table for I18n under "en"; a {0} in a value is filled by I18n.Get, and keys absent
 * here yield the missing-translation message.
 */
using System.Collections.Generic;

internal class English
{
    public static Dictionary<string, string> lang = new Dictionary<string, string>()
		{
			{"english", "English"},
			{"russian", "Русский"},
			{"german", "Deutsch"},

			{"cancel", "CANCEL"},
			{"ok", "OK"},

			{"share_subject", "wormax.io for Android"},
			{"share_body", "Play wormax.io on Android: {0}"},
			{"share_via", "Share Via"},
            {"scoreboard", "Scoreboard"}
		};

}
