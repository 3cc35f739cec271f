/*
 * German text table that I18n uses under the code "de"; a {0} in a value takes the first argument
 * passed to I18n.Get.
 */
using System.Collections.Generic;

internal class German
{
    /// <summary>
    /// Holds the spawn and stat keys that the English table lacks, so those keys resolve only in
    /// the German and Russian tables.
    /// </summary>
    public static Dictionary<string, string> lang = new Dictionary<string, string>()
		{
			{"english", "English"},
			{"russian", "Русский"},
			{"german", "Deutsch"},

			{"cancel", "STORNIEREN"},
			{"ok", "OK"},

            {"share_subject", "Online Tanken Android"},
            {"share_body", "Online Tanken Android: {0}"},
			{"share_via", "Teilen per"},

            {"you_will_spawn_at", "Sie werden auf der {0} Ebene laichen"},
            {"watch_ad_to_spawn_at", "Watch Ad to spawn at lvl {0}"},

            {"health_regeneration", "Health Regeneration"},
            {"max_health", "Max Health"},
            {"body_damage", "Body Damage"},
            {"bullet_speed", "Bullet Speed"},
            {"bullet_penetration", "Bullet Penetration"},
            {"bullet_damage", "Bullet Damage"},
            {"reload", "Reload"},
            {"movement_speed", "Movement Speed"}
		};
}
