/*
 * Central contract of the presenter layer. It holds the open project, its dirty state and the
 * active frame and window, and it exposes the top-level commands. These cover project files,
 * frame, cable, spare block and end packing editing, XML copy and paste, moving and deleting
 * modules, and opening secondary views. Calculation results and model changes reach listeners as
 * parameterless events, and errors arrive through SystemError carrying an Error.
 */
using System;
using System.Collections.Generic;
using VelroRa.Core.Domain;
using VelroRa.Core.Service;
using VelroRa.Core.Presenter.Command;

namespace VelroRa.Core.Presenter {
	
	/// <summary>
	/// Handler type for events that pass the affected domain object, used by the cable list and
	/// cable presenters.
	/// </summary>
	public delegate void ModelAction( IDomainObject model );
	
	public interface IMainPresenter : IPresenter
	{
		//Properties
		bool HasProject { get; }
		bool IsProjectDirty { get; }
		Project CurrentProject { get; }
		
		Frame ActiveFrame { get;set; }
		Window ActiveWindow { get;set; }
		IDomainObject CurrentModel { get; }
		
		int CurrentZoomFactor{ get; }
		
		//Events
		event Action FrameCalculated;
		event Action WindowCalculated;
		event Action FrameCalculatedFailed;
		event Action WindowCalculatedFailed;
		event Action ModelCreated;
		event Action ModelUpdated;
		event Action ModelDeleted;
		event Action ZoomChanged;
		event Action<Error> SystemError;
		
		//Projectbeheer
		IList<ProjectWarning> GetProjectWarnings();
		void CreateNewProject();
		void SaveProject();
		void SaveProject( string filename );
		void OpenProject( string filename );
		void CloseProject();
		void ImportProject( string filename );

		//Frame beheer
		void InsertNewFrame();
		void EditFrame( Frame frame );
		void CalculateFrame();
		void CalculateWindow();
		void FillEmptySpace();
		void RestoreCurrentFrame();
		void RenameFrame( Frame frame, string newName );

		//Kabelbeheer
		void InsertCables();
		void InsertCable();
		void EditCable( Cable cable );

		//SpareBlockbeheer
		void EditSpareBlock( SpareBlock spareBlock );
		void InsertNewSpareBlock();
		
		//EndPackingbeheer
		void InsertEndPackings( int numberOfEndPackings );
		void InsertNewEndPackings();

		//Copyable behaviour
		string GetCopyXmlForFrame( Frame frame );
		/// <summary>
		/// Copy works through XML strings: a frame or a list of modules goes out as XML text, and
		/// PasteXml takes XML text in.
		/// </summary>
		string GetCopyXmlForModules( IList<IModule> modules );
		void PasteXml( string xml );

		//Verplaatsen en verwijderen
		void DeleteModel(IDomainObject model);
		/// <summary>
		/// The new bounds are given as four integers in the order left, top, right, bottom.
		/// </summary>
		void MoveModel(IModule model, int left, int top, int right, int bottom);
		
		//Navigeren en showen / hiden views
		void ShowSplash(bool onlyIfUpdateExits = false, UpdateInfo info = null);
		void ShowZoom( int currentZoomFitValue, int currentZoomValue );
		void ShowOptions();
		void ShowPrint();
		void ShowPreview();
		void ShowHelp();
		void Close();
		void ShowProjectProperties();
		
		void ShowExportDxf();
	}
}
