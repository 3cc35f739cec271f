/*
 * Russian text table that I18n uses for "ru", and also for Ukrainian and Belarusian through the
 * SetLang fallback.
 */
using System.Collections.Generic;

internal class Russian
{
    /// <summary>
    /// Each key must match one requested through I18n.Get or LocalizeText.textCode; a key missing
    /// here returns the missing-translation message rather than falling back to English.
    /// </summary>
    public static Dictionary<string, string> lang = new Dictionary<string, string>()
		{
			{"english", "English"},
			{"russian", "Русский"},
			{"german", "Deutsch"},
				
			{"cancel", "ОТМЕНА"},
			{"ok", "ОК"},
				
			{"share_subject", "Онлайн Танки для Android"},
			{"share_body", "Я играю в танки онлайн для Android: {0}"},
			{"share_via", "Поделиться через"},

            {"you_will_spawn_at", "Вы возродитесь на уровне {0}"},
            {"watch_ad_to_spawn_at", "Смотри видео за уровень {0}"},

            {"health_regeneration", "Восстановление здоровья"},
            {"max_health", "Максимальное здоровье"},
            {"body_damage", "Урон телом"},
            {"bullet_speed", "Скорость пуль"},
            {"bullet_penetration", "Проникновение пуль"},
            {"bullet_damage", "Урон от пуль"},
            {"reload", "Перезарядка"},
            {"movement_speed", "Скорость движения"}
		};
}
