using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One row of the scoreboard; an empty record empties it.
/// </summary>
public class ScoreboardRowView : MonoBehaviour
{
    public Text Name;
    public Text Score;

    public void SetRecord(ScoreboardView.Record record)
    {
        Name.text = record.Name;
        Score.text = string.IsNullOrEmpty(record.Name) ? string.Empty : record.Score.ToString();
    }
}
