using System;

namespace TaskTrackAnalyst {
	public partial class MainForm : System.Windows.Forms.Form {
		private bool ResourceInTask(Resource c, Task t)
		{
			// A task counts its assignee as well as every resource in its resource list.
			if(t.assignToId == c.ID) {
				return true;
			}
			// The resource list is a chain of list items linked by nextID; a lookup that yields
			// null ends the walk.
			ListItem i = (ListItem) taskdb.tables[LISTITEM][t.firstResourceListId];
			while(i != null) {
				if(i.refID == c.ID) {
					return true;
				}
				i = (ListItem) taskdb.tables[LISTITEM][i.nextID];
			}
			return false;
		}

		/// <summary>
		/// A work period only has its own resource list; it has no assignee.
		/// </summary>
		private bool ResourceInWorkItem(Resource c, WorkItem w)
		{
			ListItem i = (ListItem) taskdb.tables[LISTITEM][w.firstResourceListId];
			while(i != null) {
				if(i.refID == c.ID) {
					return true;
				}
				i = (ListItem) taskdb.tables[LISTITEM][i.nextID];
			}
			return false;
		}

		// a resource is active in a task if it has work periods starting today or later
		//
		private bool ResourceIsActiveInTask(Resource r, Task t)
		{
			// Subtasks are checked first, so a resource used only in a descendant still makes the
			// parent active.
			if(t.subID > 0) {
				Task st = (Task) taskdb.tables[TASK][t.subID];
				while(st != null) {
					if(ResourceIsActiveInTask(r, st)) {
						return true;
					}
					st = (Task) taskdb.tables[TASK][st.nextID];
				}
			}

			bool intask = ResourceInTask(r, t);
			WorkItem w = (WorkItem) taskdb.WorkItems[t.firstWorkItemId];
			while(w != null) {
				// Only work periods starting today or later count; any number of past ones never
				// makes the resource active.
				if(w.start >= DateTime.Today) {
					// Being in the task covers all of its work periods, so the work period's own
					// list is checked only otherwise.
					if(intask || ResourceInWorkItem(r, w)) {
						return true;
					}
				}
				w = (WorkItem) taskdb.WorkItems[w.nextWorkItemId];
			}
			return false;
		}

		private bool ResourceIsActive(Resource r)
		{
			// Walks the root tasks only; ResourceIsActiveInTask goes down into the subtasks.
			Task t = (Task) taskdb.tables[TASK][taskdb.FirstRoot[TASK]];
			while(t != null) {
				if(ResourceIsActiveInTask(r, t)) {
					return true;
				}
				t = (Task) taskdb.tables[TASK][t.nextID];
			}
			return false;
		}

		// filter: 0 = all, -1 = highlighted only, -2 = active only
		// returns true if any node was left in the collection
		//
		private bool PopulateResourceTree(Infragistics.Win.UltraWinTree.TreeNodesCollection Nodes, int id, int filter)
		{
			Nodes.Clear();
			Resource r = (Resource) taskdb.tables[RESOURCE][id];
			bool anyshown = false;
			while(r != null) {
				string text;
				if(debug) {
					text = r.ID.ToString() + ": " + r.name;
				}
				else {
					text = r.name;
				}

				bool active = false;
				// Activity is worked out only for the active filter, since it walks every task and
				// work period.
				if(filter == -2) {
					active = ResourceIsActive(r);
				}

				Infragistics.Win.UltraWinTree.UltraTreeNode node = Nodes.Add(r.ID.ToString(), text);
				node.Tag = r;
				r.treenode = node;
				if(r.highlighted) {
					node.Override.NodeAppearance.BackColor = System.Drawing.Color.Yellow;
				}

				bool childrenshown = false;
				if(r.subID > 0) {
					// Under a highlighted resource in the highlighted view, every child is shown,
					// with filter 0.
					if(r.highlighted && filter == -1) {
						childrenshown = PopulateResourceTree(node.Nodes, r.subID, 0);
					}
					else {
						childrenshown = PopulateResourceTree(node.Nodes, r.subID, filter);
					}
				}

				// A node that fails the filter stays if any descendant passed, so the path to that
				// match is kept.
				if(!childrenshown && ((filter == -1 && !r.highlighted) || (filter == -2 && !active))) {
					node.Remove();
				}
				else {
					anyshown = true;
					node.Expanded = r.expanded;
				}
				r = (Resource) taskdb.tables[RESOURCE][r.nextID];
			}
			return anyshown;
		}

		private void PopulateMainResourceTree()
		{
			if(resourcesTabControl.SelectedTab.Key == "All") {
				PopulateResourceTree(resourceTree1.Nodes, taskdb.FirstRoot[RESOURCE], 0);
			}
			if(resourcesTabControl.SelectedTab.Key == "Highlighted") {
				PopulateResourceTree(resourceTree1.Nodes, taskdb.FirstRoot[RESOURCE], -1);
			}
			if(resourcesTabControl.SelectedTab.Key == "Active") {
				PopulateResourceTree(resourceTree1.Nodes, taskdb.FirstRoot[RESOURCE], -2);
			}
			// GetNodeCount(true) counts nested nodes too, so it is at least the root count.
			ultraStatusBar1.Panels["Status"].Text = resourceTree1.Nodes.Count
				+ " root resources, "
				+ resourceTree1.GetNodeCount(true) + " in view";
		}

		private void PopulateAllResourceTrees()
		{
			PopulateMainResourceTree();
		}

		/// <summary>
		/// Adds a resource right after the keyed one, then opens its name for editing where the
		/// tree in use shows it.
		/// </summary>
		private void AddResource(Infragistics.Win.UltraWinTree.UltraTree tree, string key)
		{
			AddNewResource(tree, GetResourceFromTreeKey(key), null);
		}

		/// <summary>
		/// Adds a resource after sibling, as the last child of parent, or at the end of the roots,
		/// then opens its name for editing.
		/// </summary>
		private void AddNewResource(Infragistics.Win.UltraWinTree.UltraTree tree, Resource sibling, Resource parent)
		{
			if(!okayToRun) {
				return;
			}
			Resource r = new Resource();
			r.name = "New Resource";
			AddTreeNode(r, sibling, parent);

			PopulateAllResourceTrees();
			// resourceTree2 (Filters page) is not one of the trees PopulateAllResourceTrees fills.
			if(tree == resourceTree2) {
				PopulateResourceTree(resourceTree2.Nodes, taskdb.FirstRoot[RESOURCE], 0);
			}
			SaveResources();
			EditNewTreeNode(tree, r.ID);
		}

		/// <summary>
		/// Adds a resource as the last child of the keyed one, then opens its name for editing
		/// where the tree in use shows it.
		/// </summary>
		private void AddSubResource(Infragistics.Win.UltraWinTree.UltraTree tree, string key)
		{
			AddNewResource(tree, null, GetResourceFromTreeKey(key));
		}

		/// <summary>
		/// Adds a resource at the end of the root list, then opens its name for editing where the
		/// tree in use shows it.
		/// </summary>
		private void AddRootResource(Infragistics.Win.UltraWinTree.UltraTree tree)
		{
			AddNewResource(tree, null, null);
		}
	}
}
