using System.Collections.Generic;

/// <summary>
/// A linked list kept in ascending layoutIndex order, from head to end. Data with an equal index
/// goes after what is already there.
/// </summary>
public class SortLayoutList<T>
{
    public SortLayoutData<T> head;
    public SortLayoutData<T> end;

    public void InsertData(T data, int layoutIndex)
    {
        SortLayoutData<T> node = new SortLayoutData<T>();
        node.data = data;
        node.layoutIndex = layoutIndex;

        SortLayoutData<T> next = head;
        while (next != null && next.layoutIndex <= layoutIndex)
        {
            next = next.child;
        }
        SortLayoutData<T> prev = next != null ? next.parent : end;
        node.parent = prev;
        node.child = next;
        if (prev != null) prev.child = node; else head = node;
        if (next != null) next.parent = node; else end = node;
    }

    // Removes the first node holding data.
    public void RemoveData(T data)
    {
        for (SortLayoutData<T> node = head; node != null; node = node.child)
        {
            if (EqualityComparer<T>.Default.Equals(node.data, data))
            {
                if (node.parent != null) node.parent.child = node.child; else head = node.child;
                if (node.child != null) node.child.parent = node.parent; else end = node.parent;
                return;
            }
        }
    }
}
