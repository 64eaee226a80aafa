/*
 * Declares an empty class with no properties, so it carries no data.
 */
using TalviLix.Models.ContextGeneral;

namespace TalviLix.Models.User.DTOs.Consumable;
public class AddConsumableDTO
{
}
