using System;
using System.Collections.Generic;

namespace eXPorter2Common
{
	/// <summary>
	/// One node of the computed field helper tree: a folder with child nodes, a function, an
	/// operator or a simple item inserted as its name.
	/// </summary>
	[Serializable]
	public class NodeData
	{
		public string name;
		public string function;
		public string oper;
		public List<NodeData> childNodes;

		public static NodeData BuildFolderNode(string name)
		{
			NodeData node = new NodeData();
			node.name = name;
			node.childNodes = new List<NodeData>();
			return node;
		}

		public static NodeData BuildFunctionNode(string name, string function)
		{
			NodeData node = new NodeData();
			node.name = name;
			node.function = function;
			return node;
		}

		public static NodeData BuildFunctionNode(string name)
		{
			return BuildFunctionNode(name, name);
		}

		public static NodeData BuildOperatorNode(string name, string oper)
		{
			NodeData node = new NodeData();
			node.name = name;
			node.oper = oper;
			return node;
		}

		public static NodeData BuildSimpleNode(string name)
		{
			NodeData node = new NodeData();
			node.name = name;
			return node;
		}

		public void AddChildNode(NodeData node)
		{
			if(childNodes == null)
				childNodes = new List<NodeData>();
			childNodes.Add(node);
		}
	}
}
