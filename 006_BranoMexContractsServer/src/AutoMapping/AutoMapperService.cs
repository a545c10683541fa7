/*
 * Sets up AutoMapper's static Mapper once, in the static constructor. It registers two-way maps
 * between the internal settings entity SettingsDataEntryInternal and both SettingsDataEntryUI and
 * EAMSettingsInfo, plus a one-way map from ForensicsLogInfo to ForensicsLog. Members named in
 * ForMember are built by resolver classes, and every other member falls to AutoMapper's name
 * matching. Callers use the Map extension method, and because touching a static member runs the
 * static constructor first, the configuration is in place before the first mapping.
 */
using BranoMex.Contracts.Server.AutoMapping;

namespace BranoMex.Contracts.Server.AutoMapping
{

    using BranoMex.Entities.Communication.ComputerSettings.EamSpecificSettings;
    using BranoMex.Entities.Communication.ComputerSettings.UI;
    using BranoMex.Entities.Db.Log;
    using BranoMex.Messages.Structures;
    using AutoMapper;
    using Entities;
    using Entities.Communication.ComputerSettings;

    /// <summary>
    /// Static so the mapper configuration is shared by the whole process and Map can be an
    /// extension method.
    /// </summary>
    public static class AutoMapperService
    {
        static AutoMapperService()
        {
            // Mapper.Initialize configures the global static mapper, so every map the program uses
            // has to be registered inside this one call; mapping a type pair not registered here
            // fails at run time.
            Mapper.Initialize(
                cfg =>
                {
                    #region UI



                    #region Entity => UI

                    cfg.CreateMap<SettingsDataEntryInternal, SettingsDataEntryUI>()
                        .ForMember(dest => dest.SurfProtection, opt => opt.MapFrom<SurfProtectionSettingsUIResolver>())
                        .ForMember(dest => dest.General, opt => opt.MapFrom<AdvancedSettingsResolver>())
                        .ForMember(dest => dest.UpdateSet, opt => opt.MapFrom<UpdateSettingsUIResolver>());

                    #endregion

                    #region UI => Entity

                    // Privacy is resolved only in this direction; the Entity => UI map above sets
                    // no resolver for it.
                    cfg.CreateMap<SettingsDataEntryUI, SettingsDataEntryInternal>()
                        .ForMember(dest => dest.SurfProtection, opt => opt.MapFrom<SurfProtectionSettingsResolver>())
                        .ForMember(dest => dest.General, opt => opt.MapFrom<GeneralSettingsResolver>())
                        .ForMember(dest => dest.Privacy, opt => opt.MapFrom<PrivacySettingsResolver>())
                        .ForMember(dest => dest.UpdateSet, opt => opt.MapFrom<UpdateSettingsInternalResolver>());

                    #endregion

                    #endregion

                    #region External

                    #region Entity => External

                    // AutomaticUpdates is not a field of the entity: its resolver copies the
                    // schedule values out of UpdateSet, which is also mapped on its own.
                    cfg.CreateMap<SettingsDataEntryInternal, EAMSettingsInfo>()
                        .ForMember(dest => dest.FileGuard,
                            opt => opt.MapFrom<FileGuardSettingsResolver>())
                        .ForMember(dest => dest.AutomaticUpdates,
                            opt => opt.MapFrom<AutomaticUpdatesSettingsResolver>())
                        .ForMember(dest => dest.UpdateSet,
                            opt => opt.MapFrom<UpdateSettingsResolver>())
                        .ForMember(dest => dest.Enotification,
                            opt => opt.MapFrom<EmailNotificationExternalResolver>())
                        .ForMember(dest => dest.ResellerSettings,
                            opt => opt.MapFrom<ResellerSettingsExternalResolver>());

                    #endregion

                    #region External => Entity

                    // ExclusionSettings gets a resolver only when mapping from the external side.
                    cfg.CreateMap<EAMSettingsInfo, SettingsDataEntryInternal>()
                        .ForMember(dest => dest.ExclusionSettings,
                            opt => opt.MapFrom<ExclusionSettingsResolver>())
                        .ForMember(dest => dest.FileGuard,
                            opt => opt.MapFrom<FileGuardSettings2Resolver>())
                        .ForMember(dest => dest.UpdateSet,
                            opt => opt.MapFrom<UpdateSettings2Resolver>())
                        .ForMember(dest => dest.Enotification,
                            opt => opt.MapFrom<EmailNotificationInternalResolver>())
                        .ForMember(dest => dest.ResellerSettings,
                            opt => opt.MapFrom<ResellerSettingsInternalResolver>());

                    #endregion

                    #endregion

                    #region ForensicsLog

                    // No ForMember calls, so every member is filled by AutoMapper's name matching.
                    cfg.CreateMap<ForensicsLogInfo, ForensicsLog>();

                    #endregion
                });
        }

        /// <summary>
        /// Any object can be mapped as source.Map&lt;T&gt;(); the map is chosen from the runtime
        /// type of source together with T.
        /// </summary>
        public static TDestination Map<TDestination>(this object source)
        {
            return Mapper.Map<TDestination>(source);
        }
    }
}
