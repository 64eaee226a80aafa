using Microsoft.EntityFrameworkCore;

namespace TalviLix.Models.ContextStartManager;

public partial class StartManagerDbContext : DbContext
{
}
