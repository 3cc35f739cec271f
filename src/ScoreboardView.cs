using System.Collections;
using System.Collections.Generic;
using Entitas;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The script is responsible for tracking scoreboard and updating UI values.
/// </summary>
public class ScoreboardView : MonoBehaviour
{
    public ScoreboardRowView[] Rows;

    private Group group;
    private List<Record> scores = new List<Record>();
    private RecordComparer comparer = new RecordComparer();
    private Record EmptyRecord = new Record() {Name = string.Empty, Score = 0};

    public struct Record
    {
        public int Id;
        public string Name;
        public int Score;
    }

    private void Start()
    {
        // Only entities that have both a visible segment count and info are ranked.
        group = Pools.pool.GetGroup(Matcher.AllOf(Matcher.VisibleSegmentsCount, Matcher.Info));
        StartCoroutine(UpdateScoreboardRoutine());
    }

    private IEnumerator UpdateScoreboardRoutine()
    {
        while (true)
        {
            UpdateScoreboard();
            yield return Yielders.Get(1.0f); // once per second
        }
    }

    /// <summary>
    /// Find players with the highest scores.
    /// </summary>
    private void UpdateScoreboard()
    {
        var players = group.GetEntities();
        // The list is reused every second, so clearing it drops players who have left the group.
        scores.Clear();

        // Form records.
        foreach (var entity in players)
        {
            var score = new Record
            {
                Id = entity.info.Id,
                Name = entity.info.Name,
                Score = entity.visibleSegmentsCount.Count
            };

            scores.Add(score);
        }

        // Sort records descending.
        scores.Sort(comparer);

        // Set values for each row.
        for (var index = 0; index < Rows.Length; index++)
        {
            // Rows beyond the number of players get an empty record, so names from an earlier
            // update don't linger.
            if (index < scores.Count)
            {
                Rows[index].SetRecord(scores[index]);
            }
            else
            {
                Rows[index].SetRecord(EmptyRecord);
            }
        }
    }

    private class RecordComparer : IComparer<Record>
    {
        public int Compare(Record x, Record y)
        {
            if (x.Score == y.Score)
            {
                // On equal scores the lower Id ranks first, which keeps the order steady between
                // updates.
                return x.Id - y.Id; // the higher Id - the lower in scoreboard
            }

            // Positive when y scores higher, so higher scores sort first.
            return y.Score - x.Score; // descending
        }
    }
}
