using System.Collections.ObjectModel;
using Fenrario.Apex.Client.Common.Core.Interfaces;
using Fenrario.Apex.Client.Common.Core.Models;
using Fenrario.Apex.Client.Tests.Dispatching;
using Fenrario.Apex.Client.Tests.InfrastructureServices;
using Fenrario.Apex.Client.WPF.Infrastructure.Core.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.Interfaces;
using Fenrario.Apex.Client.WPF.Infrastructure.Presentation.ViewModels;
using Fenrario.Apex.Client.WPF.Modules.Maintenance.ViewModels;
using Unity;
using Xunit;

namespace Fenrario.Apex.Client.Tests.Maintenance
{
	[Collection("ServiceLocator")]
	public class MaintenanceEditorTests
	{
		[Fact]
		public void AnOnboardCodeEditedWithoutItsIdentifierIsRefusedAndSavedOnceItIsFilled()
		{
			var editors = new DispatchingEditors(nameof(OnboardCode));
			editors.Container.RegisterType<IEntityViewModel<OnboardCode>, OnboardCodeViewModel>();
			var updated = new List<OnboardCode>();
			ServiceDouble<IEntityDataService<OnboardCode>>.Create(out var dataService).Answer = (method, args) =>
			{
				if (method.Name == "UpdateAsync")
				{
					updated.AddRange((List<OnboardCode>)args[0]);
				}
				return null;
			};
			var editor = new EntityEditorViewModel<OnboardCode>(editors.Container, dataService, editors.Messages, new Common.Foundation.CustomLogger());
			editor.EditorMode = EntityEditorMode.Edit;
			editor.Populate(new ObservableCollection<OnboardCode> { new OnboardCode { EntityKey = 8, Identifier = "BRK", Description = "Break", Type = OnboardCodeType.Rest, RegionEntityKeys = new long[] { 1 }, PrimaryRegionEntityKey = 1 } });
			Assert.True(editor.UpdateCurrentItemViewModel());
			var code = (OnboardCodeViewModel)editor.CurrentItemViewModel;
			Assert.Equal("BRK", code.Identifier);
			Assert.True(code.IsPaid);
			Assert.False(code.CanEditPaid);

			code.Identifier = "";
			Assert.False(code.IsValid);
			Assert.False(editor.SaveCurrentItem.CanExecute(null));
			code.Identifier = "REST";
			Assert.True(editor.SaveCurrentItem.CanExecute(null));
			editor.SaveCurrentItem.Execute(null);

			OnboardCode saved = Assert.Single(updated);
			Assert.Equal(("REST", "Break", true, ActionType.Update), (saved.Identifier, saved.Description, saved.Paid, saved.Action));
		}
	}
}
