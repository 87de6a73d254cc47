using AutoMapper;
using CYLATRO.Shared.TransferObject;

namespace CYLATRO.Mvvm.Model
{
    /// <summary>
    /// The maps between transfer objects and models that the maps of their subclasses include.
    /// </summary>
    internal class ModelBaseMappingProfile : Profile
    {
        public ModelBaseMappingProfile()
        {
            CreateMap<TransferObjectBase, ModelBase>();
            CreateMap<ModelBase, TransferObjectBase>();
        }
    }
}
