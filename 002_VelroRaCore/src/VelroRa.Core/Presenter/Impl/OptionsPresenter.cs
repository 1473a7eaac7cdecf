using System;
using VelroRa.Core.Presenter.Dto;
using VelroRa.Core.Service;
using VelroRa.Core.View;

namespace VelroRa.Core.Presenter.Impl
{
    public class OptionsPresenter : IOptionsPresenter
    {
        public event Action OptionsUpdated;

        private IOptionsView View { get; set; }

        private IConfigurationService ConfigurationService { get; set; }

        public OptionsPresenter(IOptionsView view, IConfigurationService configurationService)
        {
            View = view;
            ConfigurationService = configurationService;
        }

        public void ShowView()
        {
            View.ShowView(GetOptions());
        }

        public OptionsDto GetOptions()
        {
            var config = ConfigurationService;
            return new OptionsDto
            {
                DefaultModuleType = config.GetIntUserSetting(UserSetting.DefaultModuelType),
                RejectSize5 = config.GetBoolUserSetting(UserSetting.SpareBlockRejectSize5),
                RejectSize10 = config.GetBoolUserSetting(UserSetting.SpareBlockRejectSize10),
                RejectSize15 = config.GetBoolUserSetting(UserSetting.SpareBlockRejectSize15),
                RejectSize20 = config.GetBoolUserSetting(UserSetting.SpareBlockRejectSize20),
                RejectSize30 = config.GetBoolUserSetting(UserSetting.SpareBlockRejectSize30),
                RejectSize40 = config.GetBoolUserSetting(UserSetting.SpareBlockRejectSize40),
                RejectSize60 = config.GetBoolUserSetting(UserSetting.SpareBlockRejectSize60),
                RejectSize90X30 = config.GetBoolUserSetting(UserSetting.SpareBlockRejectSize90X30),
                CableTypeListFile = config.GetStringUserSetting(UserSetting.CableTypeListFile),
                WorkDirectory = config.GetStringUserSetting(UserSetting.WorkDirectory),
                PreferLargeSize = config.GetBoolUserSetting(UserSetting.SpareBlockPreferLargeSize),
                ShowCableBlocksAsPairs = config.GetBoolUserSetting(UserSetting.ShowCableBlocksAsPairs),
                EnableSecondPassCalculation = config.GetBoolUserSetting(UserSetting.EnableSecondPassCalculation),
                AllowCableSize_20_15_And_20_16 = config.GetBoolUserSetting(UserSetting.AllowCableSize_20_15_And_20_16)
            };
        }

        public void Save(OptionsDto dto)
        {
            var config = ConfigurationService;
            config.SaveUserSetting(UserSetting.DefaultModuelType, dto.DefaultModuleType);
            config.SaveUserSetting(UserSetting.SpareBlockRejectSize5, dto.RejectSize5);
            config.SaveUserSetting(UserSetting.SpareBlockRejectSize10, dto.RejectSize10);
            config.SaveUserSetting(UserSetting.SpareBlockRejectSize15, dto.RejectSize15);
            config.SaveUserSetting(UserSetting.SpareBlockRejectSize20, dto.RejectSize20);
            config.SaveUserSetting(UserSetting.SpareBlockRejectSize30, dto.RejectSize30);
            config.SaveUserSetting(UserSetting.SpareBlockRejectSize40, dto.RejectSize40);
            config.SaveUserSetting(UserSetting.SpareBlockRejectSize60, dto.RejectSize60);
            config.SaveUserSetting(UserSetting.SpareBlockRejectSize90X30, dto.RejectSize90X30);
            config.SaveUserSetting(UserSetting.CableTypeListFile, dto.CableTypeListFile ?? "");
            config.SaveUserSetting(UserSetting.WorkDirectory, dto.WorkDirectory ?? "");
            config.SaveUserSetting(UserSetting.SpareBlockPreferLargeSize, dto.PreferLargeSize);
            config.SaveUserSetting(UserSetting.ShowCableBlocksAsPairs, dto.ShowCableBlocksAsPairs);
            config.SaveUserSetting(UserSetting.EnableSecondPassCalculation, dto.EnableSecondPassCalculation);
            config.SaveUserSetting(UserSetting.AllowCableSize_20_15_And_20_16, dto.AllowCableSize_20_15_And_20_16);
            config.PersistSettings();

            if (OptionsUpdated != null)
            {
                OptionsUpdated();
            }
        }
    }
}
