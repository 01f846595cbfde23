using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands out the added items in random order, each once, then begins a new round over all of them.
/// </summary>
public class ShuffleBag<T>
{
    private List<T> data = new List<T>();
    // Items at index cursor and below are not drawn yet in this round.
    private int cursor = -1;

    public void Add(T item)
    {
        data.Add(item);
        cursor = data.Count - 1;
    }

    public T Next()
    {
        if (cursor < 1)
        {
            cursor = data.Count - 1;
            return data[0];
        }
        int index = Random.Range(0, cursor + 1);
        T item = data[index];
        data[index] = data[cursor];
        data[cursor] = item;
        cursor--;
        return item;
    }
}
