// Stand-in for the payment gateway's servers, which these machines can't reach. It answers the
// SollaTor library's server calls (secret key in the X-Secret-Key header) under /api/, and the
// browser pages that the demo's views use (public key), from data.json and from what it is sent.
// Amounts come in kuruş and go back in lira; the payments it takes are kept in memory.
using System.Collections.Concurrent;
using System.Globalization;
using System.Net;
using System.Text.Json;
using System.Text.Json.Nodes;

var app = WebApplication.CreateBuilder(args).Build();
var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json"))).AsObject();
var publicKey = (string)data["public_key"];
var secretKey = (string)data["secret_key"];
var taxRate = (decimal)data["commission_tax_rate"];
var banks = data["banks"].AsArray();
var cards = data["cards"].AsArray();
var transactions = new ConcurrentDictionary<string, JsonObject>();
var tokens = new ConcurrentDictionary<string, (string Token, JsonObject Card, JsonObject Payment)>();
var mailOrders = new ConcurrentDictionary<string, JsonObject>();
var counter = 1100;
var json = new JsonSerializerOptions { PropertyNamingPolicy = null, Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping };

foreach (var node in data["transactions"].AsArray())
{
    var t = node.AsObject();
    var bank = BankOf((string)t["bank_id"]);
    AddFigures(t, (decimal)t["amount"], (decimal)t["ratio"], false);
    t["bank_name"] = (string)bank["bank_name"];
    t["transaction_type"] = 1;
    t["currency"] = "TRY";
    t["is_transferred"] = false;
    transactions[(string)t["xact_id"]] = t;
}

app.Use(async (context, next) =>
{
    try { await next(context); }
    catch (Refusal r) { await Results.Json(new { type = r.Type, message = r.Message, code = r.Status.ToString(), result_code = r.Type }, json, statusCode: r.Status).ExecuteAsync(context); }
});

// The library's server calls.
app.MapPost("/api/{action}", async (string action, HttpRequest request) =>
{
    if (request.Headers["X-Secret-Key"] != secretKey)
        throw new Refusal(401, "authentication_error", "Gizli anahtar geçersiz.");
    JsonObject body;
    try { body = (await JsonNode.ParseAsync(request.Body))?.AsObject() ?? throw new Refusal(400, "invalid_request_error", "İstek boş."); }
    catch (Exception e) when (e is JsonException || e is InvalidOperationException) { throw new Refusal(400, "invalid_request_error", "İstek JSON değil."); }
    JsonObject reply = action switch
    {
        "ratios" => new JsonObject { ["Data"] = Ratios(Kurus(body["amount"]), Bool(body["addcomission_to_amount"])) },
        "transactionlist" => TransactionList(body),
        "transactiondetail" => new JsonObject { ["Data"] = new JsonArray(Detail(Transaction(Text(body["xact_id"])))) },
        "mailorder" => MailOrder(body, request),
        "marktransfer" => MarkTransfer(body),
        "payment" => Pay(CardOf(Text(body["pan"])), body, Kurus(body["amount"]), Int(body["instalment"]), Bool(body["add_commission"]), false),
        "tdsinitial" => TdsInitial(body, request),
        "tdscharge" => Charge(body, null),
        "charge" => Charge(body, body),
        _ => throw new Refusal(404, "invalid_request_error", "Bilinmeyen işlem: " + action)
    };
    reply["code"] ??= "200";
    reply["object_name"] ??= action;
    return Results.Json(reply, json);
});

// The ratio lookup that a page's script reads.
app.MapGet("/ratios", (HttpRequest request, HttpResponse response) =>
{
    response.Headers["Access-Control-Allow-Origin"] = "*";
    CheckPublicKey(request.Query["key"]);
    return Results.Json(new JsonObject { ["code"] = "200", ["Data"] = Ratios(Kurus(JsonValue.Create((string)request.Query["amount"])), request.Query["add_commission"] == "true") }, json);
});

// The card form page that the embedded form shows.
app.MapGet("/embedded", (HttpRequest request) =>
{
    var q = request.Query;
    CheckPublicKey(q["key"]);
    return Page("Ödeme", $"<p>{Html(q["description"])}</p><p>Tutar: {Lira(Kurus(JsonValue.Create((string)q["amount"])))} TL</p>" +
        $"<form method=\"post\" action=\"/card\"><input type=\"hidden\" name=\"key\" value=\"{Html(q["key"])}\" /><input type=\"hidden\" name=\"return_url\" value=\"{Html(q["return_url"])}\" />" +
        "<p>Kart sahibi <input name=\"card_holder\" /></p><p>Kart numarası <input name=\"pan\" /></p><p>Ay <input name=\"month\" /> Yıl <input name=\"year\" /> CVC <input name=\"cvc\" /></p>" +
        $"<button type=\"submit\">{Html(q["button_label"])}</button></form>");
});

// The card form's post: a session and token for the card, sent with ref_val to the return URL.
app.MapPost("/card", (HttpRequest request) =>
{
    var form = request.Form;
    CheckPublicKey(form["key"]);
    var card = (JsonObject)CardOf(form["pan"]).DeepClone();
    card["holder"] = (string)form["card_holder"];
    var session = Guid.NewGuid().ToString("N");
    var token = Guid.NewGuid().ToString("N");
    tokens[session] = (token, card, null);
    return AutoPost(form["return_url"], session, token, "REF" + Interlocked.Increment(ref counter));
});

// The 3-D Secure page that TDSInitial's html_content leads to.
app.MapGet("/tds/{session}", (string session) =>
{
    if (!tokens.TryGetValue(session, out var pending) || pending.Payment == null)
        throw new Refusal(404, "invalid_request_error", "3-D oturumu bulunamadı.");
    var p = pending.Payment;
    return Page("3-D Secure", $"<p>{Html((string)p["card_holder"])}, {Mask((string)p["pan"])} kartınızla {Lira(Kurus(p["amount"]))} TL ödemeyi onaylıyor musunuz?</p>" +
        $"<form method=\"post\" action=\"{Html((string)p["return_url"])}\"><input type=\"hidden\" name=\"session_id\" value=\"{session}\" /><input type=\"hidden\" name=\"token_id\" value=\"{pending.Token}\" /><button type=\"submit\">Onayla</button></form>");
});

// The page that a mail order's url opens.
app.MapGet("/mailorder/{id}", (string id) =>
{
    if (!mailOrders.TryGetValue(id, out var order))
        throw new Refusal(404, "invalid_request_error", "Mail order bulunamadı.");
    return Page("Mail order " + id, $"<p>Sayın {Html((string)order["name_surname"])}, ödemeniz: {Lira((decimal)order["amount"])} TL</p><p>{Html((string)order["note"])}</p>");
});

app.Run();

JsonArray Ratios(decimal amount, bool addCommission)
{
    var list = new JsonArray();
    foreach (var bank in banks)
    {
        var ratios = new JsonArray();
        foreach (var r in bank["ratios"].AsArray())
        {
            int instalment = (int)r["instalment"];
            var row = new JsonObject { ["ratio"] = (decimal)r["ratio"], ["instalment"] = instalment, ["instalment_key"] = $"{bank["bank_id"]}-{instalment}", ["desc"] = instalment == 1 ? "Tek çekim" : instalment + " taksit" };
            AddFigures(row, amount, (decimal)r["ratio"], addCommission);
            row["instalment_amount"] = Math.Round((decimal)row["amount"] / instalment, 2);
            row["total_amount"] = row["amount"].DeepClone();
            row["total_net_amount"] = row["net_amount"].DeepClone();
            row["commision"] = row["comission"].DeepClone();
            row["commision_tax"] = row["comission_tax"].DeepClone();
            ratios.Add(row);
        }
        list.Add(new JsonObject { ["bank_id"] = (string)bank["bank_id"], ["bank_name"] = (string)bank["bank_name"], ["bank_logo"] = "", ["ratio"] = ratios });
    }
    return list;
}

// The commission and its tax on an amount; added to what the card pays, or taken from the net.
void AddFigures(JsonObject t, decimal amount, decimal ratio, bool addCommission)
{
    var commission = Math.Round(amount * ratio / 100, 2);
    var tax = Math.Round(commission * taxRate / 100, 2);
    t["ratio"] = ratio;
    t["comission"] = commission;
    t["comission_tax"] = tax;
    t["amount"] = addCommission ? amount + commission + tax : amount;
    t["net_amount"] = addCommission ? amount : amount - commission - tax;
}

JsonObject TransactionList(JsonObject body)
{
    var from = Text(body["datab"]);
    var to = Text(body["datbi"]);
    var unsucceeded = body["show_unsucceed"] == null || Bool(body["show_unsucceed"]);
    var rows = transactions.Values.Where(t => ((string)t["xact_date"])[..10] is var day && string.CompareOrdinal(day, from) >= 0 && string.CompareOrdinal(day, to) <= 0)
        .Where(t => unsucceeded || (bool)t["is_succeed"]).OrderBy(t => (string)t["xact_date"]).ToList();
    var limit = Int(body["limit"]) is > 0 and var asked ? asked : rows.Count;
    return new JsonObject
    {
        ["object_name"] = "list", ["total"] = rows.Count, ["total_count"] = rows.Count, ["limit"] = limit, ["has_more"] = rows.Count > limit,
        ["Data"] = new JsonArray(rows.Take(limit).Select(t => (JsonNode)t.DeepClone()).ToArray())
    };
}

JsonObject Transaction(string xactId) =>
    xactId != null && transactions.TryGetValue(xactId, out var t) ? t : throw new Refusal(404, "invalid_request_error", $"İşlem bulunamadı: {xactId}");

JsonObject Detail(JsonObject t)
{
    var detail = (JsonObject)t.DeepClone();
    detail["netAmount"] = t["net_amount"].DeepClone();
    return detail;
}

JsonObject MarkTransfer(JsonObject body)
{
    var t = Transaction(Text(body["xact_id"]));
    t["is_transferred"] = true;
    t["transfer_document_no"] = Text(body["document_no"]);
    return new JsonObject { ["object_name"] = "transfer", ["xact_id"] = (string)t["xact_id"] };
}

JsonObject MailOrder(JsonObject body, HttpRequest request)
{
    var amount = Decimal(body["amount"]);
    if (amount <= 0)
        throw new Refusal(400, "invalid_request_error", "Tutar sıfırdan büyük olmalı.");
    var id = "MO" + Interlocked.Increment(ref counter);
    mailOrders[id] = new JsonObject { ["name_surname"] = Text(body["name_surname"]), ["amount"] = amount, ["note"] = Text(body["note"]) };
    return new JsonObject { ["object_name"] = "mail_order", ["url"] = $"{request.Scheme}://{request.Host}/mailorder/{id}" };
}

JsonObject TdsInitial(JsonObject body, HttpRequest request)
{
    var card = CardOf(Text(body["pan"]));
    Kurus(body["amount"]);
    var session = Guid.NewGuid().ToString("N");
    var token = Guid.NewGuid().ToString("N");
    tokens[session] = (token, card, body);
    var reply = new JsonObject { ["object_name"] = "tds_initial", ["session_id"] = session, ["token_id"] = token };
    if (!(bool)card["tds"])
        reply["code"] = "100";
    else
    {
        reply["post_url"] = $"{request.Scheme}://{request.Host}/tds/{session}";
        reply["html_content"] = $"<form id=\"tds-form\" method=\"get\" action=\"{reply["post_url"]}\"><button type=\"submit\">3-D Secure doğrulamasına git</button></form><script>document.getElementById('tds-form').submit();</script>";
    }
    return reply;
}

// ChargeTransaction (charge set) after the card form, TDSCharge (charge null) after TDSInitial.
JsonObject Charge(JsonObject body, JsonObject charge)
{
    var session = Text(body["session_id"]) ?? "";
    if (!tokens.TryGetValue(session, out var pending) || pending.Token != Text(body["token_id"]) || (charge == null) != (pending.Payment != null))
        throw new Refusal(404, "invalid_request_error", "Oturum ya da token geçersiz.");
    tokens.TryRemove(session, out _);
    if (charge == null)
    {
        var reply = Pay(pending.Card, pending.Payment, Kurus(pending.Payment["amount"]), Int(pending.Payment["instalment"]), Bool(pending.Payment["add_commission"]), (bool)pending.Card["tds"]);
        reply["md_status"] = (bool)pending.Card["tds"] ? 1 : 0;
        return reply;
    }
    var installments = Text(charge["installments"]);
    var instalment = string.IsNullOrEmpty(installments) || Bool(charge["no_instalment"]) ? 1 : Int(JsonValue.Create(installments.Split(',')[0]));
    return Pay(pending.Card, charge, Kurus(charge["amount"]), instalment, Bool(charge["add_comission_amount"]), Bool(charge["tds_required"]));
}

JsonObject Pay(JsonObject card, JsonObject body, decimal amount, int instalment, bool addCommission, bool tds)
{
    instalment = Math.Max(instalment, 1);
    var bank = BankOf((string)card["bank_id"]);
    var rate = bank["ratios"].AsArray().FirstOrDefault(r => (int)r["instalment"] == instalment)
        ?? throw new Refusal(400, "invalid_request_error", $"{bank["bank_name"]} için {instalment} taksit yok.");
    var id = Interlocked.Increment(ref counter);
    var succeeded = !(bool)card["declined"];
    var t = new JsonObject
    {
        ["id"] = id, ["xact_id"] = $"XT{DateTime.Now:yyyyMMdd}{id}", ["xact_date"] = DateTime.Now.ToString("s"), ["transaction_type"] = 1, ["currency"] = "TRY",
        ["bank_id"] = (string)bank["bank_id"], ["bank_name"] = (string)bank["bank_name"], ["card_no"] = Mask((string)card["pan"]), ["card_no_masked"] = Mask((string)card["pan"]),
        ["card_holder"] = Text(body["card_holder"]) ?? (string)card["holder"], ["card_type"] = (string)card["card_type"], ["card_brand_name"] = (string)card["card_brand_name"], ["instalment"] = instalment,
        ["is_tds"] = tds, ["is_succeed"] = succeeded, ["is_transferred"] = false, ["reference_no"] = Text(body["reference_no"]), ["note"] = Text(body["description"]),
        ["email"] = Text(body["card_holder_mail"]), ["phone"] = Text(body["card_holder_phone"]), ["authorization_code"] = succeeded ? $"A{id:D5}" : "", ["bank_authorization_code"] = succeeded ? $"A{id:D5}" : ""
    };
    AddFigures(t, amount, (decimal)rate["ratio"], addCommission);
    if (!succeeded)
    {
        var error = card["bank_error"];
        t["bank_error_id"] = (string)error["id"];
        t["bank_error_message"] = (string)error["message"];
        t["bank_error_short_desc"] = (string)error["short_desc"];
        t["bank_error_long_desc"] = (string)error["long_desc"];
    }
    transactions[(string)t["xact_id"]] = t;
    var reply = (JsonObject)t.DeepClone();
    reply["object_name"] = "payment";
    return reply;
}

JsonObject BankOf(string id) => banks.First(b => (string)b["bank_id"] == id).AsObject();

JsonObject CardOf(string pan) =>
    cards.FirstOrDefault(c => (string)c["pan"] == pan?.Replace(" ", ""))?.AsObject() ?? throw new Refusal(400, "card_error", "Kart bulunamadı.");

void CheckPublicKey(string key)
{
    if (key != publicKey)
        throw new Refusal(401, "authentication_error", "Açık anahtar geçersiz.");
}

string Text(JsonNode node) => node == null ? null : node.GetValueKind() == JsonValueKind.String ? (string)node : node.ToJsonString();

bool Bool(JsonNode node) => node != null && (node.GetValueKind() == JsonValueKind.True || Text(node) == "true");

int Int(JsonNode node) => node == null ? 0 : int.TryParse(Text(node), out var i) ? i : throw new Refusal(400, "invalid_request_error", $"Sayı değil: {Text(node)}");

decimal Decimal(JsonNode node) => decimal.TryParse(Text(node), NumberStyles.Number, CultureInfo.InvariantCulture, out var d) ? d : throw new Refusal(400, "invalid_request_error", $"Tutar geçersiz: {Text(node)}");

// Amounts in kuruş, as SollatroHelper formats them: 150000 is 1500,00 lira.
decimal Kurus(JsonNode node) => long.TryParse(Text(node), out var k) && k > 0 ? k / 100m : throw new Refusal(400, "invalid_request_error", $"Tutar geçersiz: {Text(node)}");

string Lira(decimal amount) => amount.ToString("N2", CultureInfo.GetCultureInfo("tr-TR"));

string Mask(string pan) => pan[..6] + new string('*', pan.Length - 10) + pan[^4..];

string Html(string text) => WebUtility.HtmlEncode(text);

IResult Page(string title, string body) =>
    Results.Content($"<!DOCTYPE html><html><head><meta charset=\"utf-8\" /><title>{Html(title)}</title></head><body><h1>{Html(title)}</h1>{body}</body></html>", "text/html; charset=utf-8");

IResult AutoPost(string url, string session, string token, string refVal) =>
    Page("Yönlendiriliyor", $"<form id=\"return-form\" method=\"post\" target=\"_top\" action=\"{Html(url)}\"><input type=\"hidden\" name=\"session_id\" value=\"{session}\" />" +
        $"<input type=\"hidden\" name=\"token_id\" value=\"{token}\" /><input type=\"hidden\" name=\"ref_val\" value=\"{Html(refVal)}\" /><button type=\"submit\">Devam</button></form>" +
        "<script>document.getElementById('return-form').submit();</script>");

class Refusal(int status, string type, string message) : Exception(message)
{
    public int Status => status;
    public string Type => type;
}
