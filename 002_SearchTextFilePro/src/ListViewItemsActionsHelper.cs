/*
 * Applies one bulk action (check, uncheck, invert, select checked or remove checked) to a
 * ListView's items as an AsyncTask. The task runs through
 * AsyncTaskControllerForm.ExecuteCompletely, and focus then returns to the list. DoTask sends
 * removal to DoRemoveChecked and handles the other actions in a per-item loop. After each item it
 * calls the optional callback and reports percentage progress. Both loops stop once cancellation
 * is pending.
 */
using System;
using System.Windows.Forms;

namespace SearchTextFilePro
{
	public class ListViewItemsActionsHelper : AsyncTask
	{
		private ListView _listView;
		private ListViewItemsAction _action;
		private Action<ListViewItem> _onItemAction;

		public static void DoListViewItemsAction(ListView listView, ListViewItemsAction action, string caption, string message)
		{
			DoListViewItemsAction(listView, action, null, caption, message);
		}
		public static void DoListViewItemsAction(ListView listView, ListViewItemsAction action, Action<ListViewItem> onItemAction, string caption, string message)
		{
			// The boolean argument is true only when the list holds more than 100 items.
			AsyncTaskControllerForm.ExecuteCompletely(new ListViewItemsActionsHelper(listView, action, onItemAction), message, caption, listView.Items.Count > 100, listView.FindForm());
			listView.Focus();
		}

		private ListViewItemsActionsHelper(ListView listView, ListViewItemsAction action, Action<ListViewItem> onItemAction)
		{
			_listView = listView;
			_action = action;
			_onItemAction = onItemAction;
		}

		protected override void DoTask()
		{
			_listView.BeginUpdate();

			if (_action == ListViewItemsAction.RemoveChecked)
			{
				DoRemoveChecked();
			}
			else
			{
				// The count is read once, and progress after item i is (i+1)*100/count. For
				// example, the 3rd of 8 items gives 37.
				int itemCount = _listView.Items.Count;
				for (int i = 0; i < itemCount && !CancelPending; i++)
				{
					ListViewItem item = _listView.Items[i];
					switch (_action)
					{
						// Check and uncheck only assign when the state actually differs.
						case ListViewItemsAction.CheckAll: if (!item.Checked) item.Checked = true; break;
						case ListViewItemsAction.UnCheckAll: if (item.Checked) item.Checked = false; break;
						case ListViewItemsAction.InvertCheckState: item.Checked = !item.Checked; break;
						case ListViewItemsAction.SelectChecked: item.Selected = item.Checked; break;
						case ListViewItemsAction.RemoveChecked:
						default:
							return;
					}
					if (_onItemAction != null)
						_onItemAction(item);
					OnAsyncTaskProgressChanged((int)(100.0f * (i + 1) / itemCount));
				}
			}

			_listView.EndUpdate();
		}

		private void DoRemoveChecked()
		{
			int checkedItems = _listView.CheckedIndices.Count;
			// Walks the checked indices from last to first, so each removal leaves the indices
			// still to visit unchanged. With 4 checked, the first pass gives (4-3)/4, which is
			// 25%.
			for (int i = checkedItems - 1; i >= 0 && !CancelPending; i--)
			{
				ListViewItem item = _listView.Items[_listView.CheckedIndices[i]];
				item.Remove();
				// The callback receives the item after it has already been removed from the list.
				if (_onItemAction != null)
					_onItemAction(item);
				OnAsyncTaskProgressChanged((int)(100.0f * (checkedItems - i) / checkedItems));
			}
		}
	}
}
