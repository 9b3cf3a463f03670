/*
 * Returns a random ordering of 0 to count-1 by repeatedly removing a random remaining entry; a
 * count of 0 or less gives an empty list.
 */
using System.Collections.Generic;
using UnityEngine;

public class RandomWithoutRepeat
{
    public static List<int> GenerateRandomNumbers(int count)
    {
        List<int> numbers = new List<int>();

        for (int i = 0; i < count; i++)
        {
            numbers.Add(i);
        }

        List<int> randomNumbers = new List<int>();

        while (numbers.Count > 0)
        {
            // The int upper bound of Range is exclusive, so every remaining slot can be picked.
            int randomIndex = Random.Range(0, numbers.Count);
            int randomNumber = numbers[randomIndex];
            numbers.RemoveAt(randomIndex);
            randomNumbers.Add(randomNumber);
        }

        return randomNumbers;
    }
}
