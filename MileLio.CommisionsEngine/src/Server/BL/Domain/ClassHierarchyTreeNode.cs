/*
 * Defines a tree node whose children are kept in Properties. CeateStructure returns a new root
 * whose child list is empty.
 */
using System.Collections.Generic;
using MileLio.Commons.ClassExplorerUtils;

namespace MileLio.Server.BL.Domain
{
    public class ClassHierarchyTreeNode
    {
        public List<ClassHierarchyTreeNode> Properties { get; set; }

        public ClassHierarchyTreeNode()
        {
            // Starting with an empty list lets callers add children without a null check.
            Properties = new List<ClassHierarchyTreeNode>();
        }

        public static ClassHierarchyTreeNode CeateStructure(object subject)
        {
            ClassHierarchyTreeNode root = new ClassHierarchyTreeNode();
            ExploradorClase ec = new ExploradorClase(subject.GetType().FullName);
            return root;
        }
    }
}
