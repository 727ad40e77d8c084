/*
 * Carries one search hit: a stack of indexes leading from the outermost searchable element down to
 * the hit's character offset. It also holds a context snippet with the hit's start and end inside
 * it, plus group and page details. The text search pushes the character offset first and each
 * parent then pushes its child index, so the outermost index ends up on top.
 */
using System;
using System.Collections.Generic;

namespace AlraLios.Shared.Search
{
	/// <summary>
	/// Handles search hit paths. Creates paths from hits in a Visitor, keeps track of a hit context.
	/// </summary>
	public class SearchPath
	{
		private string context;
		private int hitStart;
		private int hitEnd;
		private int[] groupPath = null;
		private string groupName = null;
		private string groupNamePath = null;
		private int pageNumber;

		private Stack<int> reportHitPath = new Stack<int>();

		public SearchPath()
		{
		}

		public int ContextHitStart
		{
			get { return hitStart; }
			set { hitStart = value; }
		}

		public int ContextHitEnd
		{
			get { return hitEnd; }
			set { hitEnd = value; }
		}

		public string ContextString
		{
			get { return context; }
			set { context = value; }
		}

		public int[] GroupPath
		{
			get { return groupPath; }
			set { groupPath = value; }
		}
		public string GroupNamePath
		{
			get { return groupNamePath; }
			set { groupNamePath = value; }
		}
		public string GroupName
		{
			get { return groupName; }
			set { groupName = value; }
		}
		public int PageNumber
		{
			get { return pageNumber; }
			set { pageNumber = value; }
		}

		public void Push(int index)
		{
			reportHitPath.Push(index);
		}

		public int Pop()
		{
			return reportHitPath.Pop();
		}

		public bool isEmpty()
		{
			return reportHitPath.Count == 0;
		}

		public int[] GetStackArray()
		{
			return reportHitPath.ToArray();
		}

		public Stack<int> HitPathStack
		{
			get
			{
				if(reportHitPath == null)
					reportHitPath = new Stack<int>();
				// ToArray lists the top first, so the array is reversed before the new stack is
				// built to keep the order. Pushes of 2 then 5 give [5,2], which reverses to [2,5],
				// and the copy again has 5 on top. Callers can pop the copy without emptying this
				// path.
				int[] array = reportHitPath.ToArray();
				Array.Reverse(array);
				return new Stack<int>(array);
			}
			set { reportHitPath = value; }
		}

		public override int GetHashCode()
		{
			// Mixes the fields with a multiplier of 37, starting from 17. Null strings and a null
			// group path each add 17.
			int result = 17;
			result = 37*result +( context==null ? 17 : context.GetHashCode());
			result = 37*result + hitStart;
			result = 37 * result + hitEnd;
			result = 37*result + pageNumber;
			result = 37*result + reportHitPath.GetHashCode();
			result = 37*result + (groupPath==null ? 17:groupPath.GetHashCode());
			result = 37 * result + (groupName == null ? 17 : groupName.GetHashCode());
			return result;
		}

	}
}
