/*
 * Hosts a recurring-order speed editor as a dialog that acts as an explorer detail view for both
 * simple and transfer recurring orders, with the supplied view model as its DataContext. When the
 * view model raises RequestClose, the view asks its host, through NodeOpenRequest, to open the
 * parent of the displayed node.
 */
using System;
using System.Drawing.Imaging;
using DevExpress.Xpf.Bars;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.WPF.Foundation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Events;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.ViewModels;
using Fenrario.Apex.Client.WPF.Infrastructure.Manifest.Views;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Tools;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Views;
using Fenrario.Apex.Client.WPF.Modules.Planning.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Planning.Views.Resources;

namespace Fenrario.Apex.Client.WPF.Modules.Planning.Views
{
	public partial class RecurringOrderSpeedEditorView : BaseDialogView, IExplorerDetailView<SimpleRecurringOrder>, IExplorerDetailView<TransferRecurringOrder>
	{
		#region IExplorerEditor Members

		public IExplorerDetailViewModel ViewModel { get; private set; }

		#endregion

		#region IDataTreeNodeHost Members

		public System.Type Type
		{
			get
			{
				// Each link is checked, so with no view model, node or item the type falls back to
				// SimpleRecurringOrder.
				if (ViewModel != null && ViewModel.DisplayedNode != null && ViewModel.DisplayedNode.Item != null)
				{
					return ViewModel.DisplayedNode.Item.GetType();
				}
				return typeof(SimpleRecurringOrder);
			}
		}

		#endregion

		#region IBaseView Members

		public Action<IDataTreeNode> NodeOpenRequest { get; set; }

		public bool ShowToolbar { get; set; }

		public Guid? ToolbarLayoutKey { get; set; }

		#endregion

		public RecurringOrderSpeedEditorView(RecurringOrderSpeedEditorViewModel viewModel)
		{
			InitializeComponent();
			
			ViewModel = viewModel;

			DataContext = ViewModel;
			// Subscribed here so a close from the view model turns into navigation to the parent
			// node.
			viewModel.RequestClose += ViewModel_RequestClose;
		}

		public void Rebind()
		{
		}
 
		private void ViewModel_RequestClose(object obj)
		{
			// If the host has not set a handler, a close request does nothing here.
			if (NodeOpenRequest != null)
			{
				NodeOpenRequest(ViewModel.DisplayedNode.Parent);
			}
		}

	}
}
