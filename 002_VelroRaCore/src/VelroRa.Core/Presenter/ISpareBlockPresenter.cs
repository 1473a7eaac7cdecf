/*
 * Presenter for inserting or editing a spare block: it shows the view, validates and saves
 * SpareBlockOptions, exposes the current block, and signals creation or update.
 */
using System;
using VelroRa.Core.Domain;
using VelroRa.Core.Presenter.Dto;

namespace VelroRa.Core.Presenter {
	public interface ISpareBlockPresenter {
		event Action SpareBlockCreated;
		event Action SpareBlockUpdated;
		SpareBlock CurrentSpareBlock { get; }
		void ShowEditSpareBlock( SpareBlock spareBlock );
		void ShowInsertSpareBlock();
		void SaveSpareBlock( SpareBlockOptions dto );
		bool ValidateSpareBlock( SpareBlockOptions dto );
	}
}
