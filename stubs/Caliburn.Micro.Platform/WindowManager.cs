// Stand-in for the WPF platform part of Caliburn.Micro: a window manager that finds a model's view by naming convention and shows it.
namespace Caliburn.Micro
{
    #region Using

    using System;
    using System.Windows;
    #endregion

    /// <summary>
    /// Shows view models in windows.
    /// </summary>
    public interface IWindowManager
    {
        /// <summary>
        /// Creates the view of the model and shows it in a window.
        /// </summary>
        void ShowWindow(object rootModel);
    }

    /// <summary>
    /// Window manager that finds the view in the model's assembly: ".ViewModels." becomes ".Views." and a trailing
    /// "ViewModel" becomes "View" (e.g. App.ViewModels.CMainViewModel -> App.Views.CMainView).
    /// </summary>
    public class WindowManager : IWindowManager
    {
        /// <summary>
        /// Creates the view (a window), sets its DataContext to the model and shows it.
        /// </summary>
        public void ShowWindow(object rootModel)
        {
            Type typeModel = rootModel.GetType();
            string strViewName = typeModel.FullName.Replace(".ViewModels.", ".Views.");
            if (strViewName.EndsWith("ViewModel", StringComparison.Ordinal))
            {
                strViewName = strViewName.Substring(0, strViewName.Length - "ViewModel".Length) + "View";
            }
            Type typeView = typeModel.Assembly.GetType(strViewName, false);
            if (typeView == null)
            {
                throw new InvalidOperationException("No view " + strViewName + " found for the model " + typeModel.FullName + ".");
            }

            Window cWindow = (Window)Activator.CreateInstance(typeView);
            cWindow.DataContext = rootModel;
            cWindow.Show();
        }
    } // WindowManager
} // Caliburn.Micro
