/*
 * Deletes resources and looks up where they are used. A delete in resourceTree1 is cancelled
 * unless no selected resource is in use or the user confirms, and the nodes are kept in
 * nodestodelete. AfterDelete then calls RemoveResource for each resource still present. For one
 * marked in use, RemoveResource purges it and its sub-resources from tasks, work items and
 * filters, then removes its children and its node, saving as it goes. The in-use test and the task
 * purge walk the whole task tree depth-first without recursion. The calendar part fills
 * resourceCalendarInfo with the work periods of one resource.
 */
using System;
using Infragistics.Win.UltraWinSchedule;

namespace TaskTrackAnalyst {
	public partial class MainForm : System.Windows.Forms.Form {
		private void EnableResourcePopupMenuItems(bool enable)
		{
			ultraToolbarsManager1.Tools["Add Sub-Resource"].SharedProps.Enabled = enable;
			ultraToolbarsManager1.Tools["Toggle Highlighting This Resource"].SharedProps.Enabled = enable;
		}

		/// <summary>
		/// A resource is in use if any sub-resource is in use, or if any task's assignment or
		/// resource list names it, or any work item's list names it, or any filter holds a Resource
		/// condition on it.
		/// </summary>
		private bool ResourceInUse(Resource r)
		{
			Task t;
			Resource rc;

			if(r.subID > 0) {
				rc = (Resource) taskdb.tables[RESOURCE][r.subID];
				while(rc != null) {
					if(ResourceInUse(rc)) {
						return true;
					}
					rc = (Resource) taskdb.tables[RESOURCE][rc.nextID];
				}
			}

			t = (Task) taskdb.tables[TASK][taskdb.FirstRoot[TASK]];
			while(t != null) {
				if(ResourceInTask(r, t)) {
					return true;
				}
				if(t.firstWorkItemId > 0) {
					WorkItem w = (WorkItem) taskdb.WorkItems[t.firstWorkItemId];
					while(w != null) {
						if(ResourceInWorkItem(r, w)) {
							return true;
						}
						w = (WorkItem) taskdb.WorkItems[w.nextWorkItemId];
					}
				}
				// The walk is pre-order: into the first subtask, else to the next sibling, else up
				// through parents until one has a next sibling. It ends at a root with no next
				// one. Example: root A with child A1 and sibling B is visited A, A1, B.
				if(t.subID > 0) {
					t = (Task) taskdb.tables[TASK][t.subID];
				}
				else if(t.nextID > 0) {
					t = (Task) taskdb.tables[TASK][t.nextID];
				}
				else if(t.parentID > 0) {
					while(t.parentID > 0) {
						t = (Task) taskdb.tables[TASK][t.parentID];
						if(t.nextID > 0) {
							break;
						}
					}
					if(t.nextID > 0) {
						t = (Task) taskdb.tables[TASK][t.nextID];
					}
					else {
						t = null;
					}
				}
				else {
					t = null;
				}
			}

			if(ResourceUsedInFilters(r)) {
				return true;
			}
			return false;
		}

		/// <summary>
		/// Sub-filters are searched first. The entry itself counts only when isFilter is false, its
		/// type is Resource and val equals the resource's ID.
		/// </summary>
		private bool ResourceUsedInFilter(Resource c, Filter f)
		{
			if(f.subID > 0) {
				Filter cf = (Filter) taskdb.tables[FILTER][f.subID];
				while(cf != null) {
					if(ResourceUsedInFilter(c, cf)) {
						return true;
					}
					cf = (Filter) taskdb.tables[FILTER][cf.nextID];
				}
			}
			if(f.isFilter) {
				return false;
			}
			if(f.type != Filter.FilterType.Resource) {
				return false;
			}
			if(f.val == c.ID) {
				return true;
			}

			return false;
		}

		private bool ResourceUsedInFilters(Resource c)
		{
			Filter f = (Filter) taskdb.tables[FILTER][taskdb.FirstRoot[FILTER]];
			while(f != null) {
				if(ResourceUsedInFilter(c, f)) {
					return true;
				}
				f = (Filter) taskdb.tables[FILTER][f.nextID];
			}
			return false;
		}

		private void resourceTree1_BeforeDelete(object sender, Infragistics.Win.UltraWinTree.BeforeNodesDeletedEventArgs e)
		{
			// The delete is cancelled first, so every early return keeps the nodes; only the two
			// branches below let it go ahead.
			e.Cancel = true;
			if(okayToRun == false) {
				return;
			}

			// Every node is checked: each resource in use is marked for the purge, and one of them
			// decides the confirmation. All of e.Nodes are kept for AfterDelete.
			Infragistics.Win.UltraWinTree.UltraTreeNode node = e.Nodes[0];

			// r starts as the first node's resource and is replaced by each in-use resource found.
			// If none is in use, the nodes are deleted without a prompt.
			int id = Convert.ToInt32(node.Key);
			Resource r = (Resource) taskdb.tables[RESOURCE][id];
			foreach(Infragistics.Win.UltraWinTree.UltraTreeNode n in e.Nodes) {
				Resource sel = (Resource) taskdb.tables[RESOURCE][Convert.ToInt32(n.Key)];
				sel.inUse = ResourceInUse(sel);
				if(sel.inUse) {
					r = sel;
				}
			}
			if(r != null) {
				if(ResourceInUse(r)) {
					r.inUse = true;
					ConfirmDialog yndlg = new ConfirmDialog();
					yndlg.checkBox1.Visible = false;
					yndlg.label1.Text = "Selected resource is in use by some tasks, work periods or filters";
					yndlg.label2.Text = "Do you want to continue?";
					if(yndlg.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
						nodestodelete = e.Nodes;
						e.Cancel = false;
					}
				}
				else {
					r.inUse = false;
					nodestodelete = e.Nodes;
					e.Cancel = false;
				}
			}
			// The tree's own prompt is turned off, so the dialog above is the only one.
			e.DisplayPromptMsg = false;
		}

		private void resourceTree1_AfterDelete(object sender, EventArgs e)
		{
			foreach(Infragistics.Win.UltraWinTree.UltraTreeNode node in nodestodelete) {
				string keytext = node.Key;
				Resource rc = (Resource) taskdb.tables[RESOURCE][Convert.ToInt32(keytext)];
				// A sub-resource selected with its parent has already gone with it.
				if(rc != null) {
					RemoveResource(rc);
				}
			}
			SaveResources();
		}

		private void PurgeResourceTreeFromAllTasks(Resource r)
		{
			Task t;
			Resource rc;

			if(r.subID > 0) {
				rc = (Resource) taskdb.tables[RESOURCE][r.subID];
				while(rc != null) {
					PurgeResourceTreeFromAllTasks(rc);
					rc = (Resource) taskdb.tables[RESOURCE][rc.nextID];
				}
			}

			t = (Task) taskdb.tables[TASK][taskdb.FirstRoot[TASK]];
			while(t != null) {
				if(ResourceInTask(r, t)) {
					RemoveResourceFromTask(t, r.ID);
				}
				if(t.firstWorkItemId > 0) {
					WorkItem w = (WorkItem) taskdb.WorkItems[t.firstWorkItemId];
					while(w != null) {
						if(ResourceInWorkItem(r, w)) {
							RemoveResourceFromWorkItem(w, r.ID);
						}
						w = (WorkItem) taskdb.WorkItems[w.nextWorkItemId];
					}
				}
				if(t.subID > 0) {
					t = (Task) taskdb.tables[TASK][t.subID];
				}
				else if(t.nextID > 0) {
					t = (Task) taskdb.tables[TASK][t.nextID];
				}
				else if(t.parentID > 0) {
					while(t.parentID > 0) {
						t = (Task) taskdb.tables[TASK][t.parentID];
						if(t.nextID > 0) {
							break;
						}
					}
					if(t.nextID > 0) {
						t = (Task) taskdb.tables[TASK][t.nextID];
					}
					else {
						t = null;
					}
				}
				else {
					t = null;
				}
			}

			// select in use = false
			//
			r.inUse = false;
		}

		private void PurgeResourceFromFilter(Resource c, Filter f)
		{
			if(f.subID > 0) {
				Filter cf = (Filter) taskdb.tables[FILTER][f.subID];
				while(cf != null) {
					PurgeResourceFromFilter(c, cf);
					cf = (Filter) taskdb.tables[FILTER][cf.nextID];
				}
			}
			if(f.isFilter) {
				return;
			}
			if(f.type != Filter.FilterType.Resource) {
				return;
			}
			if(f.val == c.ID) {
				RemoveFilter(f);
			}
		}

		private void PurgeResourceFromAllFilters(Resource c)
		{
			// Sub-resources go with c, so the conditions on them are removed as well.
			for(Resource rc = (Resource) taskdb.tables[RESOURCE][c.subID]; rc != null; rc = (Resource) taskdb.tables[RESOURCE][rc.nextID]) {
				PurgeResourceFromAllFilters(rc);
			}
			Filter f = (Filter) taskdb.tables[FILTER][taskdb.FirstRoot[FILTER]];
			while(f != null) {
				PurgeResourceFromFilter(c, f);
				f = (Filter) taskdb.tables[FILTER][f.nextID];
			}
			PopulateAllFiltersTrees(); // filter trees may have changed
		}

		private void RemoveResource(Resource r)
		{
			// Only resources that BeforeDelete marked in use are purged, and each purge covers the
			// resource's whole subtree.
			if(r.inUse) {
				PurgeResourceTreeFromAllTasks(r);
				PurgeResourceFromAllFilters(r);
				SaveTasks();
				SaveWorkItems();
			}

			// The first child is read again on each pass and removed, and the loop ends when
			// r.subID no longer gives a resource.
			if(r.subID > 0) {
				Resource rc = (Resource) taskdb.tables[r.tableID][r.subID];
				while(rc != null) {
					RemoveResource(rc);
					rc = (Resource) taskdb.tables[r.tableID][r.subID];
				}
			}

			RemoveTreeNode(r);
			SaveResources();
		}

		private void AddResourceUsage(DateTime start, DateTime end, int rid, string desc)
		{
			resourceCalendarInfo.Appointments.Add(start, end, desc);
		}

		private bool WorkItemUsingResource(WorkItem w, int rid)
		{
			ListItem i = (ListItem) taskdb.tables[LISTITEM][w.firstResourceListId];
			while(i != null) {
				if(i.refID == rid) {
					return true;
				}
				i = (ListItem) taskdb.tables[LISTITEM][i.nextID];
			}
			return false;
		}

		private void FindWorkitemsUsingResource(Task t, int rid)
		{
			WorkItem w = (WorkItem) taskdb.WorkItems[t.firstWorkItemId];
			while(w != null) {
				if(WorkItemUsingResource(w, rid)) {
					AddResourceUsage(w.start, w.end, rid, t.desc);
				}
				w = (WorkItem) taskdb.WorkItems[w.nextWorkItemId];
			}
		}

		/// <summary>
		/// Goes along a sibling chain from tid and handles each task's subtask chain first. A task
		/// whose list names the resource adds all of its work periods. Otherwise only the work
		/// items whose own lists name it are added.
		/// </summary>
		private void FindTaskUsingResource(int tid, int rid)
		{
			Task t = (Task) taskdb.tables[TASK][tid];
			while(t != null) {
				if(t.subID > 0) {
					FindTaskUsingResource(t.subID, rid);
				}
				bool found = false;
				ListItem i = (ListItem) taskdb.tables[LISTITEM][t.firstResourceListId];
				while(found == false && i != null) {
					if(i.refID == rid) {
						found = true;
					}
					else {
						i = (ListItem) taskdb.tables[LISTITEM][i.nextID];
					}
				}
				if(found == true) {
					WorkItem w = (WorkItem) taskdb.WorkItems[t.firstWorkItemId];
					while(w != null) {
						AddResourceUsage(w.start, w.end, rid, t.desc);
						w = (WorkItem) taskdb.WorkItems[w.nextWorkItemId];
					}
				}
				else {
					FindWorkitemsUsingResource(t, rid);
				}
				t = (Task) taskdb.tables[TASK][t.nextID];
			}
		}

		private void PopulateResourceUsage(int rid)
		{
			// Zero means no resource, and the calendar is left as it is.
			if(rid == 0) {
				return ;
			}
			resourceCalendarInfo.Appointments.Clear();
			FindTaskUsingResource(taskdb.FirstRoot[TASK], rid);
		}
	}
}
