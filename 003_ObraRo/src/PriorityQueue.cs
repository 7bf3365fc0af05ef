using System.Collections.Generic;

// Heap 자료구조 이용
public class PriorityQueue<T> : IPriorityQueue<T>
{
	/// <summary>
	/// Binary min-heap stored flat: the children of index i sit at 2i+1 and 2i+2, and the root at
	/// index 0 always holds the smallest item by the comparer.
	/// </summary>
	protected List<T> m_hpList;

	protected IComparer<T> comparer;

	public PriorityQueue()
	{
		this.m_hpList = new List<T>();
		this.comparer = Comparer<T>.Default;
	}

	public PriorityQueue(IComparer<T> _comparer)
	{
		this.m_hpList = new List<T>();
		this.comparer = _comparer;
	}

	public PriorityQueue(IComparer<T> _comparer, int _capacity)
	{
		this.m_hpList = new List<T>();
		this.comparer = _comparer;
		this.m_hpList.Capacity = _capacity;
	}

	protected void Swap(int _index1, int _index2)
	{
		T temp = this.m_hpList[_index1];
		this.m_hpList[_index1] = this.m_hpList[_index2];
		this.m_hpList[_index2] = temp;
	}

	/// <summary>
	/// Virtual so that subclasses can change the ordering without touching the sift logic.
	/// </summary>
	protected virtual int OnCompare(int i, int j)
	{
		return comparer.Compare(m_hpList[i], m_hpList[j]);
	}

	// IPriorityQueue: Push/Pop are Enqueue/Dequeue.
	public int Push(T item) { return Enqueue(item); }
	public T Pop() { return Dequeue(); }

	/// <summary>
	/// Takes out the item at index (as Push returned it): the last item fills the gap and is sifted
	/// back into place, so the heap order holds.
	/// </summary>
	public void RemoveAt(int index)
	{
		int last = this.m_hpList.Count - 1;
		this.m_hpList[index] = this.m_hpList[last];
		this.m_hpList.RemoveAt(last);
		if (index < this.m_hpList.Count)
			FixUp(index);
	}

	public void Clear()
	{
		this.m_hpList.Clear();
	}

	public int Count
	{
		get { return this.m_hpList.Count; }
	}

	/// <summary>
	/// Scans the whole list and removes the last item that compares equal, not one that is the same
	/// reference. The last item is moved into the freed slot and re-sifted, so the heap order holds
	/// after a removal.
	/// </summary>
	public void Remove(T item)
	{
		int removeIndex = -1;
		for (int i = 0; i < this.m_hpList.Count; ++i)
		{
            if( this.comparer.Compare( this.m_hpList[i], item ) == 0 )
            {
                removeIndex = i;
            }
		}

		if( -1 != removeIndex )
		{
			int lastIndex = this.m_hpList.Count - 1;
			this.m_hpList[removeIndex] = this.m_hpList[lastIndex];
			this.m_hpList.RemoveAt( lastIndex );
			if( removeIndex < lastIndex )
				FixUp( removeIndex );
		}
	}
    /// <summary>
    /// i번째의 원소를 반환한다
    /// i가 범위를 초과할 경우는 처리 하지 않는다
    /// </summary>
    public T this[int i]
    {
        get { return this.m_hpList[i]; }
        // Setting an item re-sifts only that slot through FixUp, so it is the way to update a
        // priority in place.
        set 
        { 
            this.m_hpList[i] = value;
            FixUp( i );
        }
    }


	/// <summary>
	/// Returns the final index of the new item after it has bubbled up. For example, adding 1 to a
	/// heap holding [2,5] puts it at index 2, then it swaps with parent (2-1)/2=0 and ends at 0.
	/// </summary>
	public int Enqueue(T item)
	{
		// list 의 맨 마지막에 item 추가
		int index = this.m_hpList.Count;
		this.m_hpList.Add(item);

		while (true)
		{
			// 추가된 자식의 index 가 0 일 경우
			// 0번 node 가 root 이므로 완성
			if (0 == index)
			{
				break;
			}

			// parent 의 index
			// 자식의 index가 i 라면 parent 의 index 는 ( (i - 1) / 2 )
			int parent = (index - 1) / 2;

			// parent 보다 작으면 swap.
			if (OnCompare(index, parent) < 0)
			{
				this.Swap(index, parent);

				// parent 의 index. (재귀적 호출 개념)
				index = parent;
			}
			else
			{
				break;
			}
		}

		return index;
	}

	/// <summary>
	/// The queue must not be empty: with no items, reading index 0 throws. When there is one item,
	/// the root is overwritten with itself and then removed.
	/// </summary>
	public T Dequeue()
	{
		// root 는 항상 0
		// 꺼낸 root 의 자리에 맨 마지막 childe 를 옮김
		// 그리고 마지막 child 를 제거
		T treeRoot = this.m_hpList[0];
		int current = 0;
		this.m_hpList[0] = this.m_hpList[this.m_hpList.Count - 1];
		this.m_hpList.RemoveAt(this.m_hpList.Count - 1);

		while (true)
		{
			int nextIndex = current;

			// left child index
            int childLIndex = 2 * current + 1;

			// right child index
            int childRIndex = 2 * current + 2;
			
			// parent, leftChild, rightChild 중에 가장 작은것과 위치를 바꾼다
			if (this.m_hpList.Count > childLIndex)
			{
				if (OnCompare(current, childLIndex) > 0)
				{
					current = childLIndex;
				}
			}

			if (this.m_hpList.Count > childRIndex)
			{
				if (OnCompare(current, childRIndex) > 0)
				{
					current = childRIndex;
				}
			}

			// 만약 자식이 더 크면 swap
			if (current == nextIndex)
			{
                break;
			}

            // Moves the smaller child up. current now points at the sifted item, so the next round
            // carries on from there.
            this.Swap(current, nextIndex);
		}

		// 가장 작은 값 반환
		return treeRoot;
	}

    /// <summary>
    /// target index를 입력받으면 target index가 정해주는 노드의 우선순위에 대해서만 조정을 한다
    /// 불필요하게 FixUp내에서 전체 리스트를 순회하는 일이 발생하지 않는다
    /// </summary>
    public void FixUp( int targetIndex_ )
    {
        int index = targetIndex_;
        while (true)
        {
            // 추가된 자식의 index 가 0 일 경우
            // 0번 node 가 root 이므로 완성
            if (0 == index)
            {
                break;
            }

            // parent 의 index
            // 자식의 index가 i 라면 parent 의 index 는 ( (i - 1) / 2 )
            int parent = (index - 1) / 2;

            // parent 보다 작으면 swap.
            if (OnCompare(index, parent) < 0)
            {
                this.Swap(index, parent);

                // parent 의 index. (재귀적 호출 개념)
                index = parent;
            }
            else
            {
                break;
            }
        }

        // 한번 위로 재조정 된것은
        // 다시 Down 에 대해서는 따로 조정할 필요 없다.
        if( index < targetIndex_ )
            return;

        // 여기서부터는 down에 대한 조정이다.
        int current;
        while (true)
        {
            current = index;
            // left child index
            int childLIndex = 2 * index + 1;

            // right child index
            int childRIndex = 2 * index + 2;
            
            // parent, leftChild, rightChild 중에 가장 작은것과 위치를 바꾼다
            if (this.m_hpList.Count > childLIndex)
            {
                if (OnCompare(index, childLIndex) > 0)
                {
                    index = childLIndex;
                }
            }

            if (this.m_hpList.Count > childRIndex)
            {
                if (OnCompare(index, childRIndex) > 0)
                {
                    index = childRIndex;
                }
            }

            // 만약 자식이 더 크면 swap
            if (index == current)
            {
                break;
            }

            this.Swap(index, current);
        }
        return;

    }

    /// <summary>
    /// Returns default(T) when the queue is empty, which for value types cannot be told apart from
    /// a real item.
    /// </summary>
    public T Peek()
    {
        if (this.m_hpList.Count > 0)
        {
            return this.m_hpList[0];
        }

        return default(T);
    }
}
