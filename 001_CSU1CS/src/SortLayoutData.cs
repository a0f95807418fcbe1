/// <summary>
/// A node of SortLayoutList: the data, its position and the neighbours.
/// </summary>
public class SortLayoutData<T>
{
    public T data;
    public int layoutIndex;
    public SortLayoutData<T> parent;
    public SortLayoutData<T> child;
}
