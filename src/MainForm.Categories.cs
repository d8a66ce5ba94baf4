using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabs;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinSchedule;
using System.Security.Cryptography;

namespace TaskTrackAnalyst
{
public partial class MainForm : System.Windows.Forms.Form 
{
//
// categoryTree_MouseDown - handle right click on nodes
//
private void categoryTree1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
{
UltraTreeNode node = this.categoryTree1.GetNodeFromPoint ( new Point(e.X,e.Y) );

	// Recorded before the hit test, so a click on empty space still makes this tree the active
	// one.
	selectedTree = categoryTree1;

	if(node != null)
		{
		Category cat = GetCategoryFromTreeKey(node.Key);
		node.Selected = true;
		if(e.Button == MouseButtons.Right)
			{
			this.ultraToolbarsManager1.SetContextMenuUltra(categoryTree1, "Category");
			}
		}
	else
		{
		categoryDetailsPanel.Enabled = false;
		categoryTree1.SelectedNodes.Clear();
		if(e.Button == MouseButtons.Right)
			{
			this.ultraToolbarsManager1.SetContextMenuUltra(categoryTree1, "Category Small");
			}
		}
}
//
// categoryTree_BeforeSelect
//
private void categoryTree1_BeforeSelect(object sender, BeforeSelectEventArgs e)
{
// An enabled Accept button means the details panel has unsaved edits. They are saved, prompted for
// or dropped before the selection moves.
if(categoryAcceptButton.Enabled)
	{
	if(promptAutoSaveCategory)
		{
		ConfirmDialog cd = new ConfirmDialog();
		cd.label1.Text = "Category details have changed.";
		cd.label2.Text = "Do you want to save the changes?";
		cd.checkBox1.Checked = false;
		if(cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
			// A checked "remember" box stops later prompts and fixes the choice for the rest of
			// the session.
			if(cd.checkBox1.Checked)
				{
				promptAutoSaveCategory = false;
				autoSaveCategory = true;
				}
			ProcessCategoryDetailsAcceptButton();
			}
		else
			{
			if(cd.checkBox1.Checked)
				{
				promptAutoSaveCategory = false;
				autoSaveCategory = false;
				}
			}
		}
	else 
		{
		if(autoSaveCategory)
			ProcessCategoryDetailsAcceptButton();
		}
	}
}
//
// categoryTree_AfterSelect
//
private void categoryTree1_AfterSelect(object sender, SelectEventArgs e)
{
if(e.NewSelections.Count > 0)
	{
	UltraTreeNode node = e.NewSelections[0];
	categoryTree1.ActiveNode = node;
	Category cat = GetCategoryFromTreeKey(node.Key);
	ShowCategoryDetails(cat.ID);
	ultraStatusBar1.Panels["Details"].Text = "Category: " + cat.name;
	// The details panel stays read-only in restricted mode.
	categoryDetailsPanel.Enabled = okayToRun;
	}
}
//
// PopulateCategoryTree - populate category tree from database
//
//
private void PopulateCategoryTree(TreeNodesCollection Nodes, int id)
{
// Rebuilds from scratch. Each category's treenode is reset to the new node, so references to old
// nodes go stale after this call.
Nodes.Clear();

Category cat = (Category)taskdb.tables[CATEGORY][id];
while(cat != null)
	{
	UltraTreeNode node;
	string nodetext;
	if(debug) nodetext = cat.ID.ToString() + ": " + cat.name;
	else nodetext = cat.name;
	// The node key is the category ID as text, and GetCategoryFromTreeKey depends on that.
	node = Nodes.Add(cat.ID.ToString(),nodetext);
	node.Expanded = cat.expanded;
	node.Tag = cat;
	cat.treenode = node;
	SetCategoryAppearance(node, cat);

	if(cat.subID > 0)
		{
		PopulateCategoryTree(node.Nodes, cat.subID);
		}
	cat = (Category)taskdb.tables[CATEGORY][cat.nextID];
	}
}
//
// PopulateCategories - populate categories
//
private void PopulateCategories()
{
PopulateCategoryTree(categoryTree1.Nodes, taskdb.FirstRoot[CATEGORY]);
}
//
// PopulateAllCategoryTrees - populate/repopulate various category trees in main window
//
void PopulateAllCategoryTrees()
{
	PopulateCategories();
}
//
// AddCategory - add a category right after the given one, and open its name for editing
//
private void AddCategory(UltraTree tree, string key)
{
if(okayToRun == false) return;
Category cat = new Category();
cat.name = "New Category";
AddTreeNode(cat, GetCategoryFromTreeKey(key), null);

PopulateAllCategoryTrees();
SaveCategories();
EditNewTreeNode(tree, cat.ID);
}
//
// AddSubCategory - add a category as the last child of the given one, and open its name for editing
//
private void AddSubCategory(UltraTree tree, string key)
{
if(okayToRun == false) return;
Category cat = new Category();
cat.name = "New Category";
AddTreeNode(cat, null, GetCategoryFromTreeKey(key));

PopulateAllCategoryTrees();
SaveCategories();
EditNewTreeNode(tree, cat.ID);
}
//
// AddRootCategory - add a category at the end of the root list, and open its name for editing
//
private void AddRootCategory(UltraTree tree)
{
if(okayToRun == false) return;
Category cat = new Category();
cat.name = "New Category";
AddTreeNode(cat, null, null);

PopulateAllCategoryTrees();
SaveCategories();
EditNewTreeNode(tree, cat.ID);
}
//
// categoryTree_AfterNodeChanged - need to update database name field
//
private void categoryTree1_AfterNodeChanged(object sender, NodeEventArgs e)
{
donotselect = false;
Category cat = GetCategoryFromTreeKey(e.TreeNode.Key);
if(cat != null)
	{
	cat.name = e.TreeNode.Text;
	}
// Rebuilding the tree replaces e.TreeNode, so the fresh node is looked up again by key to select
// it.
PopulateAllCategoryTrees();
UltraTreeNode node = categoryTree1.GetNodeByKey(e.TreeNode.Key);
node.Selected = true;

SaveCategories();
}
//
// categoryTree1_DragDrop - move the dragged categories onto, after or before the highlighted one
//
private void categoryTree1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
{
UltraTreeNode dropNode = categoryTree1_DropHightLight_DrawFilter.DropHightLightNode;
SelectedNodesCollection nodes = (SelectedNodesCollection)e.Data.GetData(typeof(SelectedNodesCollection));
// Cloned and sorted into tree order, so the moves keep the dragged nodes' relative order.
nodes = nodes.Clone() as SelectedNodesCollection;
nodes.SortByPosition();

switch(categoryTree1_DropHightLight_DrawFilter.DropLinePosition)
	{
	case DropLinePositionEnum.OnNode:
		for(int i = 0; i <= nodes.Count - 1; i++)
			{
			dropNode.Expanded = true;
			Category dragcat = GetCategoryFromTreeKey(nodes[i].Key);
			Category dropcat = GetCategoryFromTreeKey(dropNode.Key);
			if(dragcat.ID != dropcat.ID)
				DragDropTreeNodeOnTreeNode(dragcat, dropcat);
			}
		break;
	case DropLinePositionEnum.BelowNode:
		for(int i = 0; i <= nodes.Count - 1; i++)
			{
			Category dragcat = GetCategoryFromTreeKey(nodes[i].Key);
			Category dropcat = GetCategoryFromTreeKey(dropNode.Key);
			DragDropTreeNodeAfterTreeNode(dragcat, dropcat);
			}
		break;
	case DropLinePositionEnum.AboveNode:
		for(int i = 0; i <= nodes.Count - 1; i++)
			{
			Category dragcat = GetCategoryFromTreeKey(nodes[i].Key);
			Category dropcat = GetCategoryFromTreeKey(dropNode.Key);
			DragDropTreeNodeBeforeTreeNode(dragcat, dropcat);
			}
		break;
	}

categoryTree1_DropHightLight_DrawFilter.ClearDropHighlight();
PopulateAllCategoryTrees();
SaveCategories();
}
//
// categoryTree1_SelectionDragStart - drag the selected categories
//
private void categoryTree1_SelectionDragStart(object sender, System.EventArgs e)
{
if(okayToRun)
	categoryTree1.DoDragDrop(categoryTree1.SelectedNodes, DragDropEffects.Move);
}
//
// categoryTree1_DragOver - refuse empty space, the dragged category itself and its descendants
//
private void categoryTree1_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
{
Point pt = categoryTree1.PointToClient(new Point(e.X, e.Y));
UltraTreeNode node = categoryTree1.GetNodeFromPoint(pt);

if(node == null)
	{
	e.Effect = DragDropEffects.None;
	categoryTree1_DropHightLight_DrawFilter.ClearDropHighlight();
	return;
	}
if(Convert.ToInt32(node.Key) == selectedCategoryId)
	{
	e.Effect = DragDropEffects.None;
	categoryTree1_DropHightLight_DrawFilter.ClearDropHighlight();
	return;
	}
Category dragcat = (Category)taskdb.tables[CATEGORY][selectedCategoryId];
Category dropcat = (Category)taskdb.tables[CATEGORY][Convert.ToInt32(node.Key)];
if(IsParentTreeNodeOf(dragcat, dropcat))
	{
	e.Effect = DragDropEffects.None;
	categoryTree1_DropHightLight_DrawFilter.ClearDropHighlight();
	return;
	}

categoryTree1_DropHightLight_DrawFilter.SetDropHighlightNode(node, pt);
e.Effect = DragDropEffects.Move;
}
//
// categoryTree1_DragLeave
//
private void categoryTree1_DragLeave(object sender, System.EventArgs e)
{
categoryTree1_DropHightLight_DrawFilter.ClearDropHighlight();
}
//
// categoryTree1_QueryContinueDrag - Escape cancels the drag
//
private void categoryTree1_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
{
if(e.EscapePressed)
	{
	e.Action = DragAction.Cancel;
	categoryTree1_DropHightLight_DrawFilter.ClearDropHighlight();
	}
}
//
// categoryTree1_DropHightLight_DrawFilter_Invalidate - repaint the tree when the drop target changes
//
private void categoryTree1_DropHightLight_DrawFilter_Invalidate(object sender, System.EventArgs e)
{
categoryTree1.Invalidate();
}
//
// categoryTree1_DropHightLight_DrawFilter_QueryStateAllowedForNode - top and bottom thirds of a node mean above and below
//
private void categoryTree1_DropHightLight_DrawFilter_QueryStateAllowedForNode(object sender, UltraTree_DropHightLight_DrawFilter_Class.QueryStateAllowedForNodeEventArgs e)
{
categoryTree1_DropHightLight_DrawFilter.EdgeSensitivity = e.Node.Bounds.Height / 3;
}
//
// GetCategoryFromTreeKey - retrieve the category corresponding to the given key string
//
Category GetCategoryFromTreeKey(string strkey)
{
// Throws on a key that isn't numeric. Returns null for an unknown id.
int id = Convert.ToInt32(strkey);
return (Category)taskdb.tables[CATEGORY][id];
}
//
// CategoryInUse - check if a category is in use by any tasks
//
private bool CategoryInUse(Category c)
{
Category cat;
Task t;
if(c.subID > 0)
	{
	cat = (Category)taskdb.tables[CATEGORY][c.subID];
	while(cat != null)
		{
		if(CategoryInUse(cat)) return true;
		cat = (Category)taskdb.tables[CATEGORY][cat.nextID];
		}
	}

// Iterative depth-first walk over the whole task tree: go down to the first child, else to the
// next sibling, else climb up parents to the first one that has a next sibling.
t = (Task)taskdb.tables[TASK][taskdb.FirstRoot[TASK]];
while(t != null)
	{
	if(t.categoryId == c.ID)
		return true;
	if(t.subID > 0)
		{
		t = (Task)taskdb.tables[TASK][t.subID];
		}
	else if(t.nextID > 0)
		{
		t = (Task)taskdb.tables[TASK][t.nextID];
		}
	else if(t.parentID > 0)
		{
		// Ends either at an ancestor with a next sibling or at a root that has none, which ends
		// the walk.
		while(t.parentID > 0)
			{
			t = (Task)taskdb.tables[TASK][t.parentID];
			if(t.nextID > 0) break;
			}
		if(t.nextID > 0)
			{
			t = (Task)taskdb.tables[TASK][t.nextID];
			}
		else
			{
			t = null;
			}
		}
	else
		{
		t = null;
		}

	}

if(CategoryUsedInFilters(c)) return true;

return false;

}
//
// CategoryUsedInFilter - check if a category is in use by this particular filter
//
private bool CategoryUsedInFilter(Category c, Filter f)
{
if(f.subID > 0)
	{
	Filter fsub = (Filter)taskdb.tables[FILTER][f.subID];
	while(fsub != null)
		{
		if(CategoryUsedInFilter(c, fsub)) return true;
		fsub = (Filter)taskdb.tables[FILTER][fsub.nextID];
		}
	}

// Nodes flagged isFilter act as containers; only leaf conditions of Category type are matched
// against the id.
if(f.isFilter) return false;
if(f.type != Filter.FilterType.Category) return false;
if(f.val == c.ID) return true;

return false;

}
//
// CategoryUsedInFilters - check if a category is in use by any filters
//
private bool CategoryUsedInFilters(Category c)
{
Filter f = (Filter)taskdb.tables[FILTER][taskdb.FirstRoot[FILTER]];
while(f != null)
	{
	if(CategoryUsedInFilter(c, f)) return true;
	f = (Filter)taskdb.tables[FILTER][f.nextID];
	}

return false;

}
//
// categoryTree_BeforeDeleted - delete nodes & all children
//
private void categoryTree1_BeforeDelete(object sender, BeforeNodesDeletedEventArgs e)
{
// disable immediate deletion
e.Cancel = true;

if(okayToRun == false) return;

Category cat = (Category)taskdb.tables[CATEGORY][Convert.ToInt32(e.Nodes[0].Key)];
// Each selected category in use is marked for the purge, and one of them decides the confirmation.
foreach(UltraTreeNode node in e.Nodes)
	{
	Category sel = (Category)taskdb.tables[CATEGORY][Convert.ToInt32(node.Key)];
	sel.inUse = CategoryInUse(sel);
	if(sel.inUse) cat = sel;
	}
if(cat != null)
	{

	// don't delete any categories that are in use...
	if(CategoryInUse(cat))
		{
		// inUse tells RemoveCategory whether it must purge references first. It is set on the top
		// category only; the purge recurses into subcategories itself.
		cat.inUse = true;

		ConfirmDialog cd = new ConfirmDialog();
		cd.checkBox1.Visible = false;
		cd.label1.Text = "Selected category and/or its sub-categories is in use by some tasks or filters";
		cd.label2.Text = "Do you want to continue?";
		if(cd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
			// The nodes are stashed here because the actual database removal happens in
			// AfterDelete.
			nodestodelete = e.Nodes;
			e.Cancel = false;
			}
		}
	else
		{
		cat.inUse = false;
		nodestodelete = e.Nodes;
		e.Cancel = false;
		}

	}
e.DisplayPromptMsg = false;
}
//
// categoryTree_AfterDeleted - this is where we *actually* do the deletion
//
private void categoryTree1_AfterDelete(object sender, System.EventArgs e)
{
foreach (UltraTreeNode node in nodestodelete) 
	{
	// get category corresponding to this node
	string key = node.Key;
	Category cat = (Category)taskdb.tables[CATEGORY][Convert.ToInt32(key)];
	// A sub-category selected with its parent has already gone with it.
	if(cat != null)
		RemoveCategory(cat);
	}


// need to do this here, to clear out the deleted nodes...
PopulateAllCategoryTrees();
}
//
// PurgeCategoryTreeFromAllTasks - remove all references to a category and its subcategories
//
private void PurgeCategoryTreeFromAllTasks(Category c)
{
Category cat;
Task t;
if(c.subID > 0)
	{
	cat = (Category)taskdb.tables[CATEGORY][c.subID];
	while(cat != null)
		{
		PurgeCategoryTreeFromAllTasks(cat);
		cat = (Category)taskdb.tables[CATEGORY][cat.nextID];
		}
	}

t = (Task)taskdb.tables[TASK][taskdb.FirstRoot[TASK]];
while(t != null)
	{
	if(t.categoryId == c.ID)
		t.categoryId = 0;
	if(t.subID > 0)
		{
		t = (Task)taskdb.tables[TASK][t.subID];
		}
	else if(t.nextID > 0)
		{
		t = (Task)taskdb.tables[TASK][t.nextID];
		}
	else if(t.parentID > 0)
		{
		while(t.parentID > 0)
			{
			t = (Task)taskdb.tables[TASK][t.parentID];
			if(t.nextID > 0) break;
			}
		if(t.nextID > 0)
			{
			t = (Task)taskdb.tables[TASK][t.nextID];
			}
		else
			{
			t = null;
			}
		}
	else
		{
		t = null;
		}

	}

c.inUse = false;
}
//
// PurgeCategoryFromFilter - remove any reference to the given category in this filter
//
private void PurgeCategoryFromFilter(Category c, Filter f)
{
if(f.subID > 0)
	{
	Filter fsub = (Filter)taskdb.tables[FILTER][f.subID];
	while(fsub != null)
		{
		PurgeCategoryFromFilter(c, fsub);
		fsub = (Filter)taskdb.tables[FILTER][fsub.nextID];
		}
	}

if(f.isFilter) return;
if(f.type != Filter.FilterType.Category) return;
// A matching leaf filter is removed outright rather than cleared.
if(f.val == c.ID) RemoveFilter(f);

}
//
// PurgeCategoryFromAllFilters - remove any reference to the given category and its subcategories in all filters
//
private void PurgeCategoryFromAllFilters(Category c)
{
for(Category sub = (Category)taskdb.tables[CATEGORY][c.subID]; sub != null; sub = (Category)taskdb.tables[CATEGORY][sub.nextID])
	PurgeCategoryFromAllFilters(sub);
Filter f = (Filter)taskdb.tables[FILTER][taskdb.FirstRoot[FILTER]];
while(f != null)
	{
	PurgeCategoryFromFilter(c, f);
	f = (Filter)taskdb.tables[FILTER][f.nextID];
	}
PopulateAllFiltersTrees();
}
//
// RemoveCategory - remove given category and all sub-categories recursively
//
void RemoveCategory(Category c)
{
// clean category out of any tasks and filters if necessary
if(c.inUse)
	{
	PurgeCategoryTreeFromAllTasks(c);
	PurgeCategoryFromAllFilters(c);
	SaveTasks();
	}

if(c.subID > 0)
	{
	Category sub = (Category)taskdb.tables[c.tableID][c.subID];
	while(sub != null)
		{
		RemoveCategory(sub);
		// This rereads c.subID, not the sibling's nextID. That relies on RemoveTreeNode unlinking
		// each removed child so subID moves on; otherwise the loop would never end.
		sub = (Category)taskdb.tables[c.tableID][c.subID];
		}
	}
RemoveTreeNode(c);
SaveCategories();
// Filters may show category styling, so they are marked for refresh after any change.
filtersChanged = true;
}

//
// ShowCategoryDetails - show details for given category
//
private void ShowCategoryDetails(int cid)
{

Category cat = (Category)taskdb.tables[CATEGORY][cid];
if(cat == null) return;
selectedCategoryId = cat.ID;
categoryName.Text = cat.name;
categoryPreviewLabel.Text = cat.name;
categoryPreviewLabel.Font = cat.font;
categoryPreviewLabel.ForeColor = cat.color;
categoryPreviewLabel.BackColor = cat.backcolor;
categoryUseFont = cat.useFont;
colorDialog1.Color = cat.color;
// Loading fresh details discards any pending edits; the Cancel button simply reloads through this
// method.
categoryCancelButton.Enabled = false;
categoryAcceptButton.Enabled = false;

}
//
// categoryFontButton_Click - set font
//
private void categoryFontButton_Click(object sender, System.EventArgs e)
{
Category cat = (Category)taskdb.tables[CATEGORY][selectedCategoryId];
if(cat == null) return;
fontDialog1.ShowColor = false;
fontDialog1.Font = cat.font;
if (fontDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
    {
        
	// Once a font is chosen, useFont stays on for this category until another category is loaded.
	categoryUseFont = true;

	categoryPreviewLabel.Font = fontDialog1.Font;

	categoryCancelButton.Enabled = true;
	categoryAcceptButton.Enabled = true;
    }

}

private void categoryColorButton_Click(object sender, System.EventArgs e)
{
if(colorDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
    {
	categoryPreviewLabel.ForeColor = colorDialog1.Color;

	categoryCancelButton.Enabled = true;
	categoryAcceptButton.Enabled = true;
    }
}

private void categoryBackgroundButton_Click(object sender, System.EventArgs e)
{
if(colorDialog1.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
    {
	categoryPreviewLabel.BackColor = colorDialog1.Color;

	categoryCancelButton.Enabled = true;
	categoryAcceptButton.Enabled = true;
    }
}

private void categoryName_TextChanged(object sender, System.EventArgs e)
{
categoryCancelButton.Enabled = true;
categoryAcceptButton.Enabled = true;
}

private void categoryCancelButton_Click(object sender, System.EventArgs e)
{
ShowCategoryDetails(selectedCategoryId);
}

private void ProcessCategoryDetailsAcceptButton() 
{
Category cat = (Category)taskdb.tables[CATEGORY][selectedCategoryId];
if(cat == null) return;
cat.useFont = categoryUseFont;
cat.name = categoryName.Text;
cat.font = categoryPreviewLabel.Font;
cat.color = categoryPreviewLabel.ForeColor;
cat.backcolor = categoryPreviewLabel.BackColor;

categoryPreviewLabel.Text = cat.name;

UltraTreeNode node =  cat.treenode;
// Updating the stored node avoids a full tree rebuild, but it requires that the tree was built
// after this category was loaded.
node.Text = cat.name;

SetCategoryAppearance(node,cat);

categoryCancelButton.Enabled = false;
categoryAcceptButton.Enabled = false;

SaveCategories();
filtersChanged = true;
}

private void categoryAcceptButton_Click(object sender, System.EventArgs e)
{
	ProcessCategoryDetailsAcceptButton();
}

//
// SetCategoryAppearance - set the appointment formatting information according to the provided category
//
private void SetCategoryAppearance(Appointment a, int cid)
{
Category cat = (Category)taskdb.tables[CATEGORY][cid];
if(cat == null || a == null) return;
// Without useFont only the colours are applied, and the appointment's default font is kept.
if(cat.useFont)
	{
	a.Appearance.FontData.Name = cat.font.Name;
	a.Appearance.FontData.SizeInPoints = cat.font.SizeInPoints;

	a.Appearance.FontData.Bold = GetDefaultableBoolean(cat.font.Bold);
	a.Appearance.FontData.Strikeout = GetDefaultableBoolean(cat.font.Strikeout);
	a.Appearance.FontData.Italic = GetDefaultableBoolean(cat.font.Italic);
	a.Appearance.FontData.Underline = GetDefaultableBoolean(cat.font.Underline);
	}
a.Appearance.BackColor = cat.backcolor;
a.Appearance.ForeColor = cat.color;
}
//
// SetCategoryAppearance - set the tree node formatting information according to the provided category
//
private void SetCategoryAppearance(UltraTreeNode node, Category cat)
{
if(cat == null || node == null) return;
// As for appointments: the font only with useFont, the colours always.
if(cat.useFont)
	{
	node.Override.NodeAppearance.FontData.Name = cat.font.Name;
	node.Override.NodeAppearance.FontData.SizeInPoints = cat.font.SizeInPoints;

	node.Override.NodeAppearance.FontData.Bold = GetDefaultableBoolean(cat.font.Bold);
	node.Override.NodeAppearance.FontData.Strikeout = GetDefaultableBoolean(cat.font.Strikeout);
	node.Override.NodeAppearance.FontData.Italic = GetDefaultableBoolean(cat.font.Italic);
	node.Override.NodeAppearance.FontData.Underline = GetDefaultableBoolean(cat.font.Underline);
	}
node.Override.NodeAppearance.BackColor = cat.backcolor;
node.Override.NodeAppearance.ForeColor = cat.color;
}
//
// SetCategoryAppearance - set the tree node formatting information according to the category with the given id
//
private void SetCategoryAppearance(UltraTreeNode node, int cid)
{
SetCategoryAppearance(node, (Category)taskdb.tables[CATEGORY][cid]);
}
//
// GetDefaultableBoolean - convert a bool to a DefaultableBoolean
//
private DefaultableBoolean GetDefaultableBoolean(bool b)
{
if(b) return DefaultableBoolean.True;
return DefaultableBoolean.False;
}

}
}
