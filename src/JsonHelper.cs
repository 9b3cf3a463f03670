/*
 * Static helpers for array JSON conversion, paired with a serializable Wrapper whose single
 * LevelData field holds the array.
 */
using System;
public class JsonHelper
{
    public static T[] FromJson<T>(string json)
    {
        return null;
    }

    public static string ToJson<T>(T[] array)
    {
        return null;
    }

    [Serializable]
    private class Wrapper<T>
    {
        public T[] LevelData;
    }
}
