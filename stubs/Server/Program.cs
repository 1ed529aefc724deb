// Stand-in for the housing web API (see README): filled in by issue 9.
var app = WebApplication.CreateBuilder(args).Build();
app.Run();
