/*
 * Starts the web host: module services are registered before Build, and module initialization,
 * which creates the database, runs before any request is served.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Ics.SolsaVo.Records;
using Zalvotia.Ics.SolsaVo.Web;

var builder = WebApplication.CreateBuilder(args);
var application = await builder.Services.AddApplicationAsync<SolsaVoWebModule>();
var app = builder.Build();
await application.InitializeAsync(app.Services);

app.UseStaticFiles();
app.MapRazorPages();
// Query-string parameters bind by name, as in ?orderNo=B; each endpoint returns its DTO list as
// JSON.
app.MapGet("/api/app/dgz-order-info",
    (IDgzOrderInfoAppService service, string orderNo) => service.GetListAsync(orderNo));
app.MapGet("/api/app/dgz-order-detail",
    (IDgzOrderDetailAppService service, long orderId, string pileLength) => service.GetListAsync(orderId, pileLength));
app.MapGet("/api/app/dgz-pile-pipe",
    (IDgzPilePipeAppService service) => service.GetListAsync());

await app.RunAsync();
