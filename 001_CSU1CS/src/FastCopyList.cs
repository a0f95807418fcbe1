/*
 * Copies a List into a reused backing array that only grows, so repeated copies avoid new
 * allocations; Count marks how many slots hold the latest copy.
 */
using System.Collections.Generic;

public class FastCopyList<T>
{
    T[] array = new T[30];

    public FastCopyList() {}

    public T this[int index]
    {
        get
        {
            return array[index];
        }
    }

    public int Count { get; private set; }

    public void CopyFrom(List<T> list)
    {
        // Grows with 30 spare slots, so a 40-item list gives length 70.
        if (array.Length < list.Count)
            System.Array.Resize(ref array, list.Count + 30);
        list.CopyTo(array);

        Count = list.Count;
    }
}
