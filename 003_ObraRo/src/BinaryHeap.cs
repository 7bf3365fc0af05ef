/*
 * Keeps items in an array as a binary min-heap, with the smallest item at index 0. Add writes into
 * the first free slot and sifts up, and Pop moves the last item to the root and sifts down.
 * Contains, Remove and CopyTo sort the live range first. An ascending array is still a valid heap,
 * and _sorted records that state until the next sift clears it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

/*
 * 최소값이 맨 앞에 오는 이진 힙
 */
public class BinaryHeap<T> : ICollection<T> where T : IComparable<T>
{
    private const int DefaultSize = 4;

    private T[] _data = new T[DefaultSize];
    private int _count;
    private int _capacity = DefaultSize;
    private bool _sorted;

    public BinaryHeap()
    {
    }

    /// <summary>
    /// Used by Copy: capacity becomes count, or stays at the default four when count is zero, and
    /// only the first count items are copied.
    /// </summary>
    private BinaryHeap(T[] data, int count)
    {
        if (count > 0)
            Capacity = count;
        _count = count;
        Array.Copy(data, _data, count);
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }

    public int Count
    {
        get { return _count; }
    }

    public int Capacity
    {
        get { return _capacity; }
        set
        {
            // Capacity never goes below Count, so live items still fit, and the array is
            // reallocated only when the value actually changes.
            int previousCapacity = _capacity;
            _capacity = Math.Max(value, _count);
            if (_capacity != previousCapacity)
            {
                T[] temp = new T[_capacity];
                Array.Copy(_data, temp, _count);
                _data = temp;
            }
        }
    }

    public T Peek()
    {
        return _data[0];
    }

    public void Clear()
    {
        _count = 0;
        _data = new T[_capacity];
    }

    public void Add(T item)
    {
        if (_count == _capacity)
        {
            Capacity *= 2;
        }
        _data[_count] = item;
        // UpHeap runs before _count++ because it reads _count as the index of the new item.
        UpHeap();
        _count++;
    }

    public T Pop()
    {
        if (_count == 0)
        {
            throw new InvalidOperationException("Cannot remove item, heap is empty.");
        }
        T v = _data[0];
        _count--;
        _data[0] = _data[_count];
        // Clearing the vacated slot keeps the array from holding a stale reference past Count.
        _data[_count] = default(T);
        DownHeap();
        return v;
    }

    /// <summary>
    /// Shifts larger parents down and writes the item once at the end. For example, adding 0 to
    /// [1,3,2] at index 3 moves 3 to index 3 and 1 to index 1, then stores 0 at the root.
    /// </summary>
    private void UpHeap()
    {
        _sorted = false;
        int p = _count;
        T item = _data[p];
        int par = Parent(p);
        while (par > -1 && item.CompareTo(_data[par]) < 0)
        {
            _data[p] = _data[par];
            p = par;
            par = Parent(p);
        }
        _data[p] = item;
    }

    private void DownHeap()
    {
        _sorted = false;
        int n;
        int p = 0;
        T item = _data[p];
        while (true)
        {
            int ch1 = Child1(p);
            if (ch1 >= _count)
                break;
            int ch2 = Child2(p);
            if (ch2 >= _count)
            {
                n = ch1;
            }
            else
            {
                // Takes the smaller child, or ch2 on a tie, and the item moves down only while it
                // is strictly greater than that child.
                n = _data[ch1].CompareTo(_data[ch2]) < 0 ? ch1 : ch2;
            }
            if (item.CompareTo(_data[n]) > 0)
            {
                _data[p] = _data[n];
                p = n;
            }
            else
            {
                break;
            }
        }
        _data[p] = item;
    }

    private void EnsureSort()
    {
        if (_sorted)
            return;
        Array.Sort<T>(_data, 0, _count);
        _sorted = true;
    }

    /// <summary>
    /// Children of i are 2i+1 and 2i+2, so Parent(5) is 2. Parent(0) is -1 because the shift rounds
    /// down, which is what stops UpHeap at the root.
    /// </summary>
    private static int Parent(int index)
    {
        return (index - 1) >> 1;
    }

    private static int Child1(int index)
    {
        return (index << 1) + 1;
    }

    private static int Child2(int index)
    {
        return (index << 1) + 2;
    }

    public BinaryHeap<T> Copy()
    {
        return new BinaryHeap<T>(_data, _count);
    }

    public IEnumerator<T> GetEnumerator()
    {
        for (int i = 0; i < _count; i++)
        {
            yield return _data[i];
        }
    }

    public bool Contains(T item)
    {
        EnsureSort();
        return Array.BinarySearch<T>(_data, 0, _count, item) >= 0;
    }

    public void CopyTo(T[] array, int arrayIndex)
    {
        EnsureSort();
        Array.Copy(_data, 0, array, arrayIndex, _count);
    }

    public bool IsReadOnly
    {
        get { return false; }
    }

    public bool Remove(T item)
    {
        EnsureSort();
        int i = Array.BinarySearch<T>(_data, 0, _count, item);
        if (i < 0)
            return false;
        // Shifting the tail left by one keeps the range sorted, so _sorted can stay true.
        Array.Copy(_data, i + 1, _data, i, _count - i - 1);
        _count--;
        _data[_count] = default(T);
        return true;
    }
}
