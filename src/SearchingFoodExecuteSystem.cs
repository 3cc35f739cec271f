/*
 * Moves each food-searching bot toward food by improving its chosen target a little on every
 * Execute. It samples 20 random food entities, keeps the nearest valid one, and points the bot's
 * target direction at it.
 */
using Entitas;
using UnityEngine;

public class SearchingFoodExecuteSystem : IExecuteSystem, ISetPool
{
    Pool _pool;

    public void Execute()
    {
        var aiEntities = _pool.GetEntities(Matcher.SearchingFood);
        var foodEntities = _pool.GetEntities(Matcher.AllOf(Matcher.Food, Matcher.Position));
        var foodCount = foodEntities.Length;

        // With no food, no bot is sampled and no target changes.
        if (foodCount == 0)
        {
            return;
        }

        foreach (var bot in aiEntities)
        {
            for (var i = 0; i < 20; i++)
            {
                // Sampling is with replacement, so the same food can be drawn more than once. The
                // kept target carries over between frames, so it gets closer over time.
                var food = foodEntities[Random.Range(0, foodCount)];
                // A missing or disabled target is replaced by the sample outright, without a
                // distance check.
                if (bot.searchingFood.TargetFood == null || !bot.searchingFood.TargetFood.isEnabled)
                {
                    bot.searchingFood.TargetFood = food;
                }
                else if (bot.searchingFood.TargetFood.isEnabled && bot.searchingFood.TargetFood.hasPosition)
                {
                    var dist = (food.position.Position - bot.position.Position).sqrMagnitude;
                    var curDist = (bot.searchingFood.TargetFood.position.Position - bot.position.Position).sqrMagnitude;
                    if (dist < curDist)
                    {
                        bot.searchingFood.TargetFood = food;
                    }
                }
            }

            if (bot.searchingFood.TargetFood != null && bot.searchingFood.TargetFood.isEnabled && bot.searchingFood.TargetFood.hasPosition)
            {
                // The direction is the unnormalized vector from the bot to the food, so its length
                // is the distance.
                bot.target.Direction = (bot.searchingFood.TargetFood.position.Position - bot.position.Position);
            }
        }
    }

    public void SetPool(Pool pool)
    {
        _pool = pool;
    }
}
