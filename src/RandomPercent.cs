/*
 * Picks an index at random, with a chance proportional to its weight.
 */
using System;
using UnityEngine;

[Serializable]
public class RandomPercent
{
    public static int PickOne(float[] prob)
    {
        var total = 0f;

        foreach (var elem in prob)
        {
            total += elem;
        }

        // With weights {1,3} the total is 4: a point below 1 gives 0, otherwise 1.
        float randomPoint = UnityEngine.Random.value * total;

        for (var i = 0; i < prob.Length; i++)
        {
            if (randomPoint < prob[i])
            {
                return i;
            }

            randomPoint -= prob[i];
        }

        return prob.Length - 1;
    }
}
