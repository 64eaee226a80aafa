/*
 * Flattens an AuthCommunBuilding entity into a transfer object by copying its scalar fields and
 * wrapping its address and unit navigations in AddressDTO and UnitDTO.
 */
using Microsoft.EntityFrameworkCore.Update.Internal;
using TalviLix.Models.User;

namespace TalviLix.Models.ContextGeneral
{
    public class AuthBuildingDTO
    {
        public int Id { get; set; }
        public int UnitId { get; set; }
        public int IdAddress { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public string Cf { get; set; }
        public decimal BuiltUpArea { get; set; }
        public decimal UsableArea { get; set; }
        public int? RoomsNumber { get; set; }
        public bool? IsActive { get; set; }

        public AddressDTO Address { get; set; }
        public UnitDTO Unit { get; set; }

        /// <summary>
        /// Leaves every property at its default: 0 for ids and areas, and null for strings, the
        /// nullable fields and both nested DTOs.
        /// </summary>
        public AuthBuildingDTO()
        {

        }

        /// <summary>
        /// building must not be null, because each field is read from it directly. Address and Unit
        /// are built from the IdAddressNavigation and Unit navigations, so they reflect whatever
        /// those navigations held when the building was loaded, including null.
        /// </summary>
        public AuthBuildingDTO(AuthCommunBuilding building)
        {
            Id = building.Id;
            UnitId = building.UnitId;
            IdAddress = building.IdAddress;
            Name = building.Name;
            Description = building.Description;
            Cf = building.Cf;
            BuiltUpArea = building.BuiltUpArea;
            UsableArea = building.UsableArea;
            RoomsNumber = building.RoomsNumber;
            Address = new AddressDTO(building.IdAddressNavigation );

            Unit = new UnitDTO(building.Unit);
            IsActive = building.IsActive;
        }
    }
}
