/*
 * Serves the pages and form posts of a payment-gateway sample. GET actions mostly just render a
 * view, while POST actions copy posted values into ViewBag for the view and into a
 * ChargeComparisonParameters object kept in Session. A later ChargeTransaction post reads that
 * session object back, so one of the form actions must run earlier in the same session or the user
 * is sent to Index. Each service call builds a new SollaTor from the configured secret key, while
 * only the public key is handed to views. Service results go into ViewBag or the view model, and
 * charge and payment result pages show the raw posted form beside the response.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Hosting;
using System.Web.Mvc;
using SollaTor;
using SollaTor.Models;
using SollatroDemoApi.Models;

namespace SollatroDemoApi.Controllers
{
    /// <summary>
    /// Holds no fields of its own. All state carried between requests travels through
    /// Session["ChargeComparisonParameters"], and each action that talks to the service builds its
    /// own client.
    /// </summary>
    public class DemoController : Controller
    {
        #region CustomForm

        public ActionResult Index()
        {
            return View();
        }

        [HttpGet]
        public ActionResult CustomForm()
        {
            return View();
        }

        [HttpGet]
        public ActionResult CustomFormwithBasicHtml()
        {
            // Seeds the session with fixed values (amount 1500, no added commission, empty ratio
            // code and instalments, 3-D Secure required) so a ChargeTransaction post from this
            // page finds parameters even though no form was submitted first.
            ChargeComparisonParameters param = new ChargeComparisonParameters() { amount = 1500, add_comission_amount = false, ratio_code = string.Empty, installments = string.Empty, no_instalment = false, tds_required = true };
            Session["ChargeComparisonParameters"] = param;

            // Formats with the decimal-separator helper, as the custom-form POST actions do. The
            // embedded pages use the other helper for the same amount, so the two kinds of view
            // receive it in different formats.
            ViewBag.data_amount = SollatroHelper.FormatWithDecimalSeperator(param.amount);
            ViewBag.data_add_commission_amount = param.add_comission_amount;
            ViewBag.data_installments = param.installments ?? "";
            ViewBag.data_no_instalment = param.no_instalment;
            ViewBag.data_tds_required = param.tds_required;
            ViewBag.data_ratio_code = param.ratio_code ?? "";

            return View();
        }

        [HttpGet]
        public ActionResult CustomFormIndex()
        {
            return View();
        }

        [HttpPost]
        public ActionResult CustomFormIndex(DemoParameter parameter)
        {
            // Stores the charge settings before rendering, because ChargeTransaction later takes
            // the amount, commission, ratio and instalments from this session entry rather than
            // from its own post. Null text fields become empty strings, so later reads of
            // ratio_code and installments never see null.
            Session["ChargeComparisonParameters"] = new ChargeComparisonParameters() { amount = parameter.data_amount, add_comission_amount = parameter.data_add_commission_amount, ratio_code = parameter.data_ratio_code ?? "", installments = parameter.data_installments ?? "", no_instalment = parameter.data_no_instalment, tds_required = parameter.data_tds_required };

            // Only the public key is passed to the view; the secret key is used on the server,
            // only to construct SollaTor.
            ViewBag.data_key = ConfigReader.Read("SollatroIV.Client.PublicKey");
            ViewBag.data_amount = SollatroHelper.FormatWithDecimalSeperator(parameter.data_amount);
            ViewBag.data_description = parameter.data_description;
            ViewBag.data_image = parameter.data_image;
            ViewBag.data_agent = parameter.data_agent ?? "";
            ViewBag.data_installments = parameter.data_installments ?? "";
            ViewBag.data_button_label = parameter.data_button_label;
            ViewBag.data_no_instalment = parameter.data_no_instalment;
            ViewBag.data_add_commission_amount = parameter.data_add_commission_amount;
            ViewBag.data_pos_type = parameter.data_pos_type;
            ViewBag.data_tds_required = parameter.data_tds_required;
            ViewBag.data_ratio_code = parameter.data_ratio_code ?? "";
            // Cleared explicitly so the CustomForm view starts with no result message.
            ViewBag.ResultMessage = null;

            // Renders the CustomForm template rather than the one named after this action, so the
            // GET and POST of CustomFormIndex show different pages.
            return View("CustomForm");
        }

        [HttpGet]
        public ActionResult CustomFormwithRatioIndex()
        {
            return View();
        }

        [HttpPost]
        public ActionResult CustomFormwithRatioIndex(DemoParameter parameter)
        {
            Session["ChargeComparisonParameters"] = new ChargeComparisonParameters() { amount = parameter.data_amount, add_comission_amount = parameter.data_add_commission_amount, ratio_code = parameter.data_ratio_code ?? "", installments = parameter.data_installments ?? "", no_instalment = parameter.data_no_instalment, tds_required = parameter.data_tds_required };

            // Built from the same posted values as the ViewBag entries. Its amount uses the helper
            // without a decimal separator, unlike the ViewBag copy above, which uses the separator
            // version.
            var ratioParameter = new RatioParameters();
            ViewBag.data_key = ConfigReader.Read("SollatroIV.Client.PublicKey");
            ViewBag.data_amount = SollatroHelper.FormatWithDecimalSeperator(parameter.data_amount);
            ViewBag.data_description = parameter.data_description;
            ViewBag.data_image = parameter.data_image;
            ViewBag.data_agent = parameter.data_agent ?? "";
            ViewBag.data_installments = parameter.data_installments ?? "";
            ViewBag.data_button_label = parameter.data_button_label;
            ViewBag.data_no_instalment = parameter.data_no_instalment;
            ViewBag.data_add_commission_amount = parameter.data_add_commission_amount;
            ViewBag.data_pos_type = parameter.data_pos_type;
            ViewBag.data_tds_required = parameter.data_tds_required;
            ViewBag.data_card_type = parameter.data_card_type;
            ViewBag.data_ratio_code = parameter.data_ratio_code ?? "";

            ratioParameter.amount = SollatroHelper.FormatWithoutDecimalSeperator(parameter.data_amount);
            ratioParameter.addcomission_to_amount = parameter.data_add_commission_amount;
            // The posted pos type is converted to int for the ratio request. A conversion failure
            // is not caught here, so the request ends before GetRatios runs.
            ratioParameter.pos_type = Convert.ToInt32(parameter.data_pos_type);
            ratioParameter.card_type = parameter.data_card_type;

            var sollaTor = new SollaTor.SollaTor(ConfigReader.Read("SollatroIV.Client.SecretKey"), true);
            // Ratios are fetched on the server during this request and reach the
            // CustomFormwithRatio view through ViewBag.Ratio.
            ViewBag.Ratio = sollaTor.GetRatios(ratioParameter);
            ViewBag.ResultMessage = null;
            return View("CustomFormwithRatio");
        }

        [HttpGet]
        public ActionResult CustomFormwithClientRatioIndex()
        {
            return View();
        }

        [HttpPost]
        public ActionResult CustomFormwithClientRatioIndex(DemoParameter parameter)
        {
            // Unlike CustomFormwithRatioIndex, this action makes no service call. It only stores
            // the session entry and fills ViewBag for the CustomFormwithClientRatio view.
            Session["ChargeComparisonParameters"] = new ChargeComparisonParameters() { amount = parameter.data_amount, add_comission_amount = parameter.data_add_commission_amount, ratio_code = parameter.data_ratio_code ?? "", installments = parameter.data_installments ?? "", no_instalment = parameter.data_no_instalment, tds_required = parameter.data_tds_required };

            var ratioParameter = new RatioParameters();
            ViewBag.data_key = ConfigReader.Read("SollatroIV.Client.PublicKey");
            ViewBag.data_amount = SollatroHelper.FormatWithDecimalSeperator(parameter.data_amount);
            ViewBag.data_description = parameter.data_description;
            ViewBag.data_image = parameter.data_image;
            ViewBag.data_agent = parameter.data_agent ?? "";
            ViewBag.data_installments = parameter.data_installments ?? "";
            ViewBag.data_button_label = parameter.data_button_label;
            ViewBag.data_no_instalment = parameter.data_no_instalment;
            ViewBag.data_add_commission_amount = parameter.data_add_commission_amount;
            ViewBag.data_pos_type = parameter.data_pos_type;
            ViewBag.data_tds_required = parameter.data_tds_required;
            ViewBag.data_card_type = parameter.data_card_type;
            ViewBag.data_ratio_code = parameter.data_ratio_code ?? "";

            return View("CustomFormwithClientRatio");
        }

        #endregion

        #region EmbeddedForm

        [HttpGet]
        public ActionResult EmbeddedFormIndex()
        {
            return View();
        }

        [HttpGet]
        public ActionResult EmbeddedFormwithBasicHtml(DemoParameter parameter)
        {
            // Uses the same fixed seed as CustomFormwithBasicHtml, so ChargeTransaction can run
            // from this page without a prior POST.
            ChargeComparisonParameters param = new ChargeComparisonParameters() { amount = 1500, add_comission_amount = false, ratio_code = string.Empty, installments = string.Empty, no_instalment = false, tds_required = true };
            Session["ChargeComparisonParameters"] = param;
            // Embedded pages receive the amount from the helper without a separator, which is the
            // same format ChargeTransaction sends to the service.
            ViewBag.data_amount = SollatroHelper.FormatWithoutDecimalSeperator(param.amount);
            ViewBag.data_add_commission_amount = param.add_comission_amount;
            ViewBag.data_installments = param.installments ?? "";
            ViewBag.data_no_instalment = param.no_instalment;
            ViewBag.data_tds_required = param.tds_required;
            ViewBag.data_ratio_code = param.ratio_code ?? "";
            return View();
        }

        [HttpPost]
        public ActionResult EmbeddedFormIndex(DemoParameter parameter)
        {
            // Makes the same session write as the custom-form posts, so ChargeTransaction behaves
            // the same way after either form type.
            Session["ChargeComparisonParameters"] = new ChargeComparisonParameters() { amount = parameter.data_amount, add_comission_amount = parameter.data_add_commission_amount, ratio_code = parameter.data_ratio_code ?? "", installments = parameter.data_installments ?? "", no_instalment = parameter.data_no_instalment, tds_required = parameter.data_tds_required };

            ViewBag.data_key = ConfigReader.Read("SollatroIV.Client.PublicKey");
            ViewBag.data_amount = SollatroHelper.FormatWithoutDecimalSeperator(parameter.data_amount);
            ViewBag.data_description = parameter.data_description;
            ViewBag.data_image = parameter.data_image;
            ViewBag.data_agent = parameter.data_agent ?? "";
            ViewBag.data_installments = parameter.data_installments ?? "";
            ViewBag.data_button_label = parameter.data_button_label;
            ViewBag.data_no_instalment = parameter.data_no_instalment;
            ViewBag.data_add_commission_amount = parameter.data_add_commission_amount;
            ViewBag.data_pos_type = parameter.data_pos_type;
            ViewBag.data_tds_required = parameter.data_tds_required;
            ViewBag.data_ratio_code = parameter.data_ratio_code ?? "";
            return View("EmbeddedForm");
        }

        #endregion

        #region Api

        [HttpGet]
        public ActionResult TransactionList()
        {
            // Queries with a fixed range written in the format shown in the inline comments. The
            // service response object becomes the view model.
            TransactionListParameters parameter = new TransactionListParameters();

            parameter.datab = "2015-04-04"; //YYYY-MM-DD
            parameter.datbi = "2015-11-11"; //YYYY-MM-DD

            var sollaTor = new SollaTor.SollaTor(ConfigReader.Read("SollatroIV.Client.SecretKey"), true);

            var response = sollaTor.GetTransactionList(parameter);

            return View(response);
        }

        [HttpGet]
        public ActionResult TransactionDetail()
        {
            TransactionDetailParameters parameter = new TransactionDetailParameters();
            // The transaction id comes from configuration, so this page always shows the detail of
            // that one configured transaction.
            parameter.xact_id = ConfigReader.Read("SollatroIV.Client.xact_id");

            var sollaTor = new SollaTor.SollaTor(ConfigReader.Read("SollatroIV.Client.SecretKey"), true);

            var response = sollaTor.GetTransactionDetail(parameter);

            return View(response);
        }

        [HttpGet]
        public ActionResult CreateMailOrder()
        {
            return View("CreateMailOrder");
        }

        [HttpPost]
        public ActionResult CreateMailOrder(MailOrderParameters param)
        {
            var sollaTor = new SollaTor.SollaTor(ConfigReader.Read("SollatroIV.Client.SecretKey"), true);
            var result = sollaTor.CreateMailOrder(param);
            // Redirects the browser to the URL the service returns. A null result or an empty URL
            // re-renders the mail order form instead.
            if (result != null && result.url != String.Empty)
                return Redirect(result.url);
            else
                return View("CreateMailOrder");
        }

        [HttpGet]
        public ActionResult MarkTransfer()
        {
            return View();
        }

        [HttpPost]
        public ActionResult MarkTransfer(string xact_id, string document_no, string amount, string currency, string exchange_rate)
        {
            MarkTransferParameters parameters = new MarkTransferParameters();
            parameters.xact_id = xact_id;
            // Convert.ToDecimal returns 0 for a null string and throws FormatException for text it
            // cannot parse. It reads the server's current culture, so whether "12.50" or "12,50"
            // parses depends on that culture.
            parameters.amount = Convert.ToDecimal(amount);
            parameters.currency = currency;
            parameters.document_no = document_no;
            parameters.exchange_rate = Convert.ToDecimal(exchange_rate);

            var sollaTor = new SollaTor.SollaTor(ConfigReader.Read("SollatroIV.Client.SecretKey"), true);

            // The JSON carries only a success flag. On failure it adds a fixed error text and
            // passes on nothing from the service.
            if (sollaTor.MarkTransferred(parameters))
            {
                return Json(new
                {
                    success = true
                }, JsonRequestBehavior.AllowGet);
            }
            else
            {
                return Json(new
                {
                    success = false,
                    error = "Ekran kaydedildi."
                }, JsonRequestBehavior.AllowGet);
            }
        }

        [HttpGet]
        public ActionResult EasyPaymentIndex()
        {
            return View();
        }

        [HttpPost]
        public ActionResult EasyPaymentIndex(PaymentParameters parameter)
        {
            try
            {
                var sollaTor = new SollaTor.SollaTor(ConfigReader.Read("SollatroIV.Client.SecretKey"), true);
                // Copies the posted model into a fresh PaymentParameters so every text field is
                // non-null, with null becoming an empty string. It also sets transaction_type to
                // Sales regardless of what was posted; non-text fields pass through unchanged.
                var param = new PaymentParameters
                {
                    amount = parameter.amount ?? string.Empty,
                    reference_no = parameter.reference_no ?? string.Empty,
                    agent_id = parameter.agent_id ?? string.Empty,
                    domain = parameter.domain ?? string.Empty,
                    card_holder = parameter.card_holder ?? string.Empty,
                    card_hash = parameter.card_hash ?? string.Empty,
                    pan = parameter.pan ?? string.Empty,
                    cvc = parameter.cvc ?? string.Empty,
                    card_holder_mail = parameter.card_holder_mail ?? string.Empty,
                    card_holder_phone = parameter.card_holder_phone ?? string.Empty,
                    description = parameter.description ?? string.Empty,
                    card_owner_id = parameter.card_owner_id ?? string.Empty,
                    user_unique_id = parameter.user_unique_id ?? string.Empty,
                    user_gsm_no = parameter.user_gsm_no ?? string.Empty,
                    card_desc = parameter.card_desc ?? string.Empty,
                    subscription_id = parameter.subscription_id ?? string.Empty,
                    invoice_no = parameter.invoice_no ?? string.Empty,
                    ratio_code = parameter.ratio_code ?? string.Empty,
                    ratio_code_method = parameter.ratio_code_method ?? string.Empty,
                    company_amount = parameter.company_amount ?? string.Empty,
                    transaction_type = TransactionType.Sales,
                    pos_type = parameter.pos_type,
                    add_commission = parameter.add_commission,
                    instalment = parameter.instalment,
                    merge_option = parameter.merge_option,
                    approved_card = parameter.approved_card,
                    dont_apply_campaign = parameter.dont_apply_campaign,
                    is_escrow = parameter.is_escrow,
                    iban = parameter.iban,
                    agent_customer_name = parameter.agent_customer_name,
                    month = parameter.month,
                    year = parameter.year,
                    save_card = parameter.save_card
                };

                // A SollatroAPIException thrown here or while constructing the client above jumps
                // to the catch block. Other exception types are not caught by this action.
                var response = sollaTor.Payment(param);

                // Request.Form.AllKeys lists each field name once, and the indexer joins repeated
                // fields into one comma-separated value. Because of this, Add does not normally
                // meet the same key twice.
                var requestDict = new Dictionary<string, string>();
                foreach (var key in Request.Form.AllKeys)
                {
                    var value = Request.Form[key];
                    requestDict.Add(key, value);
                }
                ViewBag.Response = response;
                ViewBag.RequestForm = requestDict;
                return View("PaymentResult");
            }
            catch (SollatroAPIException paex)
            {
                // The exception is handed to this action's own view, so the payment form is shown
                // again with the error instead of the PaymentResult page.
                ViewBag.Error = paex;
                return View();
            }
        }
        #endregion

        #region ThreeDPay

        [HttpGet]
        public ActionResult TDSInitialIndex()
        {
            return View();
        }

        [HttpPost]
        public ActionResult TDSInitialIndex(TDSInitialParameters parameter)
        {
            try
            {
                var sollaTor = new SollaTor.SollaTor(ConfigReader.Read("SollatroIV.Client.SecretKey"), true);
                // Applies the same null-to-empty copying as the payment action, plus return_url.
                // Unlike Payment and ChargeTransaction, no transaction_type is set here.
                var param = new TDSInitialParameters
                {
                    amount = parameter.amount ?? string.Empty,
                    reference_no = parameter.reference_no ?? string.Empty,
                    return_url = parameter.return_url ?? string.Empty,
                    agent_id = parameter.agent_id ?? string.Empty,
                    domain = parameter.domain ?? string.Empty,
                    card_holder = parameter.card_holder ?? string.Empty,
                    card_hash = parameter.card_hash ?? string.Empty,
                    pan = parameter.pan ?? string.Empty,
                    cvc = parameter.cvc ?? string.Empty,
                    card_holder_mail = parameter.card_holder_mail ?? string.Empty,
                    card_holder_phone = parameter.card_holder_phone ?? string.Empty,
                    description = parameter.description ?? string.Empty,
                    card_owner_id = parameter.card_owner_id ?? string.Empty,
                    user_unique_id = parameter.user_unique_id ?? string.Empty,
                    user_gsm_no = parameter.user_gsm_no ?? string.Empty,
                    card_desc = parameter.card_desc ?? string.Empty,
                    subscription_id = parameter.subscription_id ?? string.Empty,
                    invoice_no = parameter.invoice_no ?? string.Empty,
                    ratio_code = parameter.ratio_code ?? string.Empty,
                    ratio_code_method = parameter.ratio_code_method ?? string.Empty,
                    company_amount = parameter.company_amount ?? string.Empty,
                    pos_type = parameter.pos_type,
                    add_commission = parameter.add_commission,
                    instalment = parameter.instalment,
                    merge_option = parameter.merge_option,
                    approved_card = parameter.approved_card,
                    dont_apply_campaign = parameter.dont_apply_campaign,
                    is_escrow = parameter.is_escrow,
                    iban = parameter.iban,
                    agent_customer_name = parameter.agent_customer_name,
                    month = parameter.month,
                    year = parameter.year,
                    save_card = parameter.save_card
                };
                var response = sollaTor.TDSInitial(param);

                // When the service answers with code "100", the charge completes in this same
                // request by calling TDSCharge directly with the returned session and token ids.
                // Any other code leaves the post URL and HTML content from the service in ViewBag
                // for the TDSInitial view.
                if (response.code == "100")
                {
                    TDSChargeParameters chargeParamater = new TDSChargeParameters() { session_id = response.session_id, token_id = response.token_id };
                    // Because this is a direct method call and not a redirect, TDSCharge reads
                    // this request's Request.Form. Its result page therefore lists the fields that
                    // were posted to TDSInitialIndex.
                    return TDSCharge(chargeParamater);
                }
                else
                {
                    ViewBag.PostUrl = response.post_url;
                    ViewBag.HtmlContent = response.html_content;
                }
            }
            catch (SollatroAPIException paex)
            {
                // The service error goes back to the TDSInitialIndex form view and not to the
                // TDSInitial page.
                ViewBag.Error = paex;
                return View();
            }

            // Reached only when the response code was not "100", with PostUrl and HtmlContent
            // already set.
            return View("TDSInitial");
        }

        [HttpGet]
        public ActionResult TDSInitial()
        {
            return View();
        }

        [HttpPost]
        public ActionResult TDSCharge(TDSChargeParameters parameter)
        {
            // Works both as a POST endpoint and as a helper called from TDSInitialIndex. It has no
            // try/catch, so a service exception here propagates even when the call comes from
            // inside TDSInitialIndex's try block.
            var sollaTor = new SollaTor.SollaTor(ConfigReader.Read("SollatroIV.Client.SecretKey"), true);
            var response = sollaTor.TDSCharge(parameter);
            var requestDict = new Dictionary<string, string>();
            foreach (var key in Request.Form.AllKeys)
            {
                var value = Request.Form[key];
                requestDict.Add(key, value);
            }

            ViewBag.Response = response;
            ViewBag.RequestForm = requestDict;
            return View("TDSChargeResult");
        }

        #endregion

        #region Common

        [HttpPost]
        public ActionResult ChargeTransaction(string session_id, string token_id, string ref_val)
        {
            // The session entry is null when none of the form actions has run in this session, or
            // when the session has expired. In that case the user is redirected to Index instead
            // of charging with no amount.
            ChargeComparisonParameters parameters = (ChargeComparisonParameters)Session["ChargeComparisonParameters"];
            if (parameters == null)
                return RedirectToAction("Index");
            // Session id, token id and reference number come from this post, while amount,
            // commission, ratio and instalment settings come from the session entry. The charged
            // amount is therefore the one stored when the form was rendered. For example, after
            // CustomFormwithBasicHtml it is 1500, passed through the helper without a separator.
            var param = new ChargeParameters
            {
                session_id = session_id,
                token_id = token_id,
                reference_no = ref_val,
                transaction_type = TransactionType.Sales,
                amount = SollatroHelper.FormatWithoutDecimalSeperator(parameters.amount),
                add_comission_amount = parameters.add_comission_amount,
                ratio_code = parameters.ratio_code,
                installments = parameters.installments,
                no_instalment = parameters.no_instalment
            };

            // A new client is built for this call only, using the same secret key as the other
            // service actions.
            var sollaTor = new SollaTor.SollaTor(ConfigReader.Read("SollatroIV.Client.SecretKey"), true);

            var response = sollaTor.ChargeTransaction(param);
            var requestDict = new Dictionary<string, string>();
            foreach (var key in Request.Form.AllKeys)
            {
                var value = Request.Form[key];
                requestDict.Add(key, value);
            }

            ViewBag.Response = response;
            ViewBag.RequestForm = requestDict;

            // The Result view receives both the service response and the raw posted fields,
            // collected the same way as in the payment and 3-D Secure actions.
            return View("Result");
        }

        #endregion
    }
}
