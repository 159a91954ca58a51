/*
 * Indexes scheduled view models by column for area queries. TreeHolder keeps one Tree per column.
 * Add puts each node in every column its model spans, then sorts every tree by model Y. Search
 * scans a column range, and each tree binary-searches for nodes that meet a vertical band. Search
 * and Reset read the sorted arrays, so Add must run first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cirrious.CrossCore;

namespace Events.Domain
{
	public class TreeHolder
	{
		private Tree[] Trees;
		/// <summary>
		/// Counts nodes across all Add calls; each node's userHandler receives the count reached
		/// before that node.
		/// </summary>
		private int length;

		public TreeHolder(int locations)
		{
			Trees = new Tree[locations];
			for (int i = 0; i < locations; i++)
				Trees[i] = new Tree();
		}

		public void Reset()
		{
			foreach (Tree tree in Trees)
				tree.Reset();

			Trees = null;
		}

		public void Add(IEnumerable<ScheduledViewModel> models, Action<Node, int> userHandler = null)
		{
			foreach (ScheduledViewModel model in models)
			{
				var node = new Node(Mvx.GetSingleton<IRectExtension>().FromModel(model), model);
				if (userHandler != null)
					userHandler(node, length);

				// X 2 with Width 3 adds the node to trees 2, 3 and 4; X + Width must not exceed
				// the column count given to the constructor.
				for (int x = model.X; x < model.X + model.Width; x++)
					Trees[x].Add(node);

				length++;
			}

			foreach (Tree tree in Trees)
				tree.Balanse();
		}

		public List<Node> Search(int xMin, int xMax, int y, int height)
		{
			var result = new List<Node>();
			// Bounds are clamped to the columns that exist; a node spanning several searched
			// columns is returned once per column.
			xMin = Math.Max(0, xMin);
			for (int x = xMin; x < xMax && x < Trees.Count(); x++)
			{
				if (x < Trees.Length)
				{
					foreach (Node node in Trees[x].Search(y, height))
						result.Add(node);
				}
			}
			return result;
		}
	}

	internal class Tree
	{
		private List<Node> Nodes;
		private Node[] NodesArray;

		public Tree()
		{
			Nodes = new List<Node>();
		}

		public void Reset()
		{
			foreach (Node node in NodesArray)
			{
				// Nodes are shared between trees, so this check skips nodes that an earlier tree
				// has already cleared.
				if (node.Model != null)
				{
					var disposable = node.Model.View as IDisposable;
					if (disposable != null)
						disposable.Dispose();

					node.Model.View = null;
					node.Model = null;
				}
			}
			NodesArray = null;
		}

		public void Balanse()
		{
			NodesArray = Nodes.OrderBy(n => n.Model.Y).ToArray();
		}

		public void Add(Node n)
		{
			Nodes.Add(n);
		}

		/// <summary>
		/// Returns the first index whose Top exceeds target, or high if none does; Tops 0, 10, 20
		/// with target 10 give 2.
		/// </summary>
		private int FindEnd(int target, int low, int high)
		{
			while (low != high)
			{
				int middle = (low + high) / 2;
				if (NodesArray[middle].Rect.Top <= target)
					low = middle + 1;
				else
					high = middle;
			}
			return low;
		}

		/// <summary>
		/// Returns the first index whose Bottom reaches target; Bottoms 5, 15, 25 with target 12
		/// give 1.
		/// </summary>
		private int FindStart(int target, int low, int high)
		{
			while (low <= high)
			{
				if (low == high)
					return low;

				int middle = (low + high) / 2;
				if (NodesArray[middle].Rect.Bottom >= target)
					high = middle;
				else
					low = middle + 1;
			}
			return low;
		}

		public IEnumerable<Node> Search(int y, int height)
		{
			int start = FindStart(y, 0, NodesArray.Count());
			int end = FindEnd(y + height, 0, NodesArray.Count());
			// If end lands before start, Take gets a negative count and yields nothing.
			return NodesArray.Skip(start).Take(end - start);
		}
	}

	public class Node
	{
		public Node(NodeRect rect, ScheduledViewModel data)
		{
			Rect = rect;
			Model = data;
		}

		public object UserData { get; set; }

		public NodeRect Rect { get; set; }

		public ScheduledViewModel Model { get; set; }
	}

	public struct NodeRect
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public NodeRect(int l, int t, int r, int b)
		{
			Left = l;
			Right = r;
			Top = t;
			Bottom = b;
		}

		public int Width()
		{
			return Math.Abs(Right - Left);
		}

		public int Height()
		{
			return Math.Abs(Top - Bottom);
		}
	}
}
