/*
 * Shows the options view, saves an OptionsDto and exposes OptionsUpdated.
 */
using System;
using VelroRa.Core.Presenter.Dto;

namespace VelroRa.Core.Presenter {
	public interface IOptionsPresenter : IPresenter {
		event Action OptionsUpdated;
		
		void ShowView();
		void Save( OptionsDto dto );
	}
}
