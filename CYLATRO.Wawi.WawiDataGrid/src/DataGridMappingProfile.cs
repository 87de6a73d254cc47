/*
 * Registers a two-way AutoMapper mapping between the grid layout transfer object and the grid
 * layout model, so a stored layout can be loaded into the model and written back. Each direction
 * first takes over the mapping of the shared base types, then maps the same six layout members.
 */
using AutoMapper;
using CYLATRO.Data.Contracts.Keys;
using CYLATRO.Data.Contracts.TransferObjects.BenutzerEinstellungen;
using CYLATRO.Wawi.WawiDataGrid.Content;

namespace CYLATRO.Wawi.WawiDataGrid
{
    internal class DataGridMappingProfile : Profile
    {
        public DataGridMappingProfile()
        {
            // IncludeBase reuses the TransferObjectBase-to-ModelBase map, which must be configured
            // elsewhere. LayoutValue and RawLayoutSettings differ in name, so name-matching would
            // not pair them without the explicit MapFrom.
            CreateMap<GridControlLayoutDto, DataGridLayoutModel>()
                .IncludeBase<CYLATRO.Shared.TransferObject.TransferObjectBase, CYLATRO.Mvvm.Model.ModelBase>()
                .ForMember(dest => dest.GridControlLayoutKey, opts => opts.MapFrom(source => source.GridControlLayoutKey))
                .ForMember(dest => dest.LayoutSettingKey, opts => opts.MapFrom(source => source.LayoutSettingKey))
                .ForMember(dest => dest.RawLayoutSettings, opts => opts.MapFrom(source => source.LayoutValue))
                .ForMember(dest => dest.ComputerName, opts => opts.MapFrom(source => source.ComputerName))
                .ForMember(dest => dest.IsUserGlobalLayout, opts => opts.MapFrom(source => source.IsUserGlobalLayout))
                .ForMember(dest => dest.IsWawiGlobalLayout, opts => opts.MapFrom(source => source.IsWawiGlobalLayout));

            // Mirrors the map above member for member. A member added to only one direction would
            // be lost on a load-and-save round trip.
            CreateMap<DataGridLayoutModel, GridControlLayoutDto>()
                .IncludeBase<CYLATRO.Mvvm.Model.ModelBase, CYLATRO.Shared.TransferObject.TransferObjectBase>()
                .ForMember(dest => dest.GridControlLayoutKey, opts => opts.MapFrom(source => source.GridControlLayoutKey))
                .ForMember(dest => dest.LayoutSettingKey, opts => opts.MapFrom(source => source.LayoutSettingKey))
                .ForMember(dest => dest.LayoutValue, opts => opts.MapFrom(source => source.RawLayoutSettings))
                .ForMember(dest => dest.ComputerName, opts => opts.MapFrom(source => source.ComputerName))
                .ForMember(dest => dest.IsUserGlobalLayout, opts => opts.MapFrom(source => source.IsUserGlobalLayout))
                .ForMember(dest => dest.IsWawiGlobalLayout, opts => opts.MapFrom(source => source.IsWawiGlobalLayout));
        }
    }
}
