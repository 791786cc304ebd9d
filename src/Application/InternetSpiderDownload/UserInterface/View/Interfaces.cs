using System.Windows.Forms;

namespace Velrinia.Application.InternetSpiderDownload.UserInterface.View
{
	/// <summary>
	/// Marks a view shown in the window's content panel.
	/// </summary>
	public interface IActiveView
	{
	}

	/// <summary>
	/// One step of the New Project wizard, also a page of Project Properties.
	/// </summary>
	public interface INewProjectStepForm
	{
		void dispose();
		string getStepInfo();
		string getStepInfoExtra();
		Control getActiveControl();
		/// <summary>
		/// Stores the step's fields in the project; false when a field is invalid.
		/// </summary>
		bool nextButtonActionPerformed();
		bool updateProperties();
		void loadReferredModel();
		void resetReferredModel();
	}
}
