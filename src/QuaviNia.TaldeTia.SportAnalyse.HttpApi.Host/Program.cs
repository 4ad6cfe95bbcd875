/*
 * Builds the web host from the ABP host module, initializes the modules, which set up the request
 * pipeline, and runs it.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using QuaviNia.TaldeTia.SportAnalyse;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<SportAnalyseHttpApiHostModule>();
var app = builder.Build();
app.InitializeApplication();
app.Run();

public partial class Program;
