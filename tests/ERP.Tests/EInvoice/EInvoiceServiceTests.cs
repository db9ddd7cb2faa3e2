/*
 * Runs the e-invoice search against a local portal started for each test, which holds one client
 * and four documents, with the host pointed at the portal's token and search URLs. Each test saves
 * the setting with a given secret, so the service signs in with that setting, and a wrong secret
 * surfaces as CustomException from the search call.
 */
using System.Globalization;
using BLL.ERP._IAppServices.eInvoice;
using BLL.ERP._IAppServices.PUR;
using EInvoicePortalStandIn;
using Models.ERP.eInvoice;
using Models.ERP.PUR;
using SharedKernel.Global.Dto;
using SST.Exceptions;

namespace ERP.Tests.EInvoice
{
    public class EInvoiceServiceTests
    {
        /// <summary>
        /// Taxpayer 100 sends A (valid invoice, receiver type B) and B (cancelled, type c, receiver
        /// type P, five days later), and receives C nine days later. D is between 200 and 300, so
        /// no search made as 100 should return it.
        /// </summary>
        static async Task<(EInvoicePortal, ErpHost)> Start(string secret)
        {
            var portal = await EInvoicePortal.StartAsync();
            portal.AddClient("client-1", "s3cret", "100");
            var day = new DateTime(2026, 12, 1);
            portal.AddDocument(new PortalDocument { uuid = "A", typeName = "i", status = "Valid", issuerId = "100", receiverId = "200", receiverType = "B", dateTimeIssued = day, dateTimeReceived = day });
            portal.AddDocument(new PortalDocument { uuid = "B", typeName = "c", status = "Cancelled", issuerId = "100", receiverId = "300", receiverType = "P", dateTimeIssued = day.AddDays(5), dateTimeReceived = day.AddDays(5) });
            portal.AddDocument(new PortalDocument { uuid = "C", typeName = "i", status = "Valid", issuerId = "200", issuerType = "B", receiverId = "100", dateTimeIssued = day.AddDays(9), dateTimeReceived = day.AddDays(9) });
            portal.AddDocument(new PortalDocument { uuid = "D", typeName = "i", status = "Valid", issuerId = "200", receiverId = "300", dateTimeIssued = day, dateTimeReceived = day });
            var host = new ErpHost($"--EInvoice:TokenUrl={portal.TokenUrl}", $"--EInvoice:DocumentSearchUrl={portal.DocumentSearchUrl}");
            host.Get<IEInvoiceSettingService>().Save(new EInvoiceSettingDto { RegistrationNumber = "100", Client_Id = "client-1", Client_Secret = secret, Audit = new CreateModifyDto() });
            return (portal, host);
        }

        /// <summary>
        /// Passes null for every filter it does not name, so each test sets only the filters it
        /// checks.
        /// </summary>
        static Task<List<string>> Search(IEInvoiceService svc, int pageSize = 10, DocumentDirection? direction = null, DocumentStatus? status = null,
            DocumentType? type = null, ReceiverType? receiverType = null, DateTime? issueDateFrom = null, string continuationToken = null)
            => svc.GetSearchDocuments(null, null, issueDateFrom, null, pageSize, (int?)direction, (int?)status, (int?)type, (int?)receiverType, null, null, null, continuationToken, null, null);

        [Fact]
        public async Task Signs_in_with_the_saved_setting_and_searches_the_taxpayers_documents()
        {
            var (portal, host) = await Start("s3cret");
            await using var _ = portal;
            using var __ = host;
            var svc = host.Get<IEInvoiceService>();
            // A, B and C involve taxpayer 100, while D does not.
            Assert.Equal(3, (await Search(svc)).Count);
            Assert.Equal(2, (await Search(svc, direction: DocumentDirection.Sent)).Count);
            Assert.Contains("\"uuid\":\"A\"", Assert.Single(await Search(svc, direction: DocumentDirection.Sent, status: DocumentStatus.Valid)));
            // Of the sent documents, only B has receiver type P.
            Assert.Single(await Search(svc, direction: DocumentDirection.Sent, receiverType: ReceiverType.P));
            Assert.Equal(2, (await Search(svc, type: DocumentType.Invoice)).Count);
            // December 3 leaves out A (December 1) and keeps B (December 6) and C (December 10).
            Assert.Equal(2, (await Search(svc, issueDateFrom: new DateTime(2026, 12, 3))).Count);
            Assert.Equal(2, (await Search(svc, pageSize: 2)).Count);
            // With a page size of 2, continuation token "2" returns the one remaining document out
            // of three.
            Assert.Single(await Search(svc, pageSize: 2, continuationToken: "2"));
            portal.AddDocument(new PortalDocument { uuid = "E", typeName = "ec", status = "Valid", issuerId = "100", receiverId = "400" });
            // E has type "ec", which only the export credit note filter matches.
            Assert.Contains("\"uuid\":\"E\"", Assert.Single(await Search(svc, type: DocumentType.ExportCreditNote)));
        }

        [Fact]
        public async Task The_search_dates_go_out_in_one_form_whatever_the_culture()
        {
            var (portal, host) = await Start("s3cret");
            await using var _ = portal;
            using var __ = host;
            // As Startup sets it for a request with "Culture: ar".
            CultureInfo.CurrentCulture = new CultureInfo("ar-EG");
            // The count matches the invariant-culture search with the same date, so the date is
            // not formatted with ar-EG rules.
            Assert.Equal(2, (await Search(host.Get<IEInvoiceService>(), issueDateFrom: new DateTime(2026, 12, 3))).Count);
        }

        [Fact]
        public async Task A_wrong_secret_ends_in_CustomException()
        {
            var (portal, host) = await Start("wrong");
            await using var _ = portal;
            using var __ = host;
            var ex = await Assert.ThrowsAsync<CustomException>(() => Search(host.Get<IEInvoiceService>()));
            // The error text from the portal's rejection is carried into the exception message.
            Assert.Contains("invalid_token", ex.Message);
        }
    }
}
