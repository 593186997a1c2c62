# Stands in for the e-Deklaracje gateway (GateService, SOAP 1.1) that the MainGate/TestGate proxies call.
# sendDocument / sendUnsignDocument keep the received document in a folder and answer a new refId;
# requestUPO answers status 200 and a UPO (Potwierdzenie) built from that document, 404 for an unknown refId.
# Start: python3 stubs/Gateway/gateway_server.py [port] [folder]   (default 8090, on 127.0.0.1; port 0 = any free;
# the first line printed names the port)
import base64
import datetime
import hashlib
import os
import sys
import tempfile
import uuid
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, HTTPServer
from xml.sax.saxutils import escape

NS = "https://bramka.e-deklaracje.mf.gov.pl/xsd"
FOLDER = sys.argv[2] if len(sys.argv) > 2 else os.path.join(tempfile.gettempdir(), "gateway-stub")


def lokalna(tag):
    return tag.rsplit("}", 1)[-1]


def znajdz(element, nazwa):
    for e in element.iter():
        if lokalna(e.tag) == nazwa:
            return e
    return None


def identyfikator(element, numer):
    if element is None:
        return ""
    for e in element.iter():
        if lokalna(e.tag) in ("NIP", "PESEL"):
            return "<%s%d>%s</%s%d>" % (lokalna(e.tag), numer, escape(e.text or ""), lokalna(e.tag), numer)
    return ""


def upo(ref_id, dane, wplyniecie):
    dok = ET.fromstring(dane)
    kod_formularza = znajdz(dok, "KodFormularza")
    kod_urzedu = znajdz(dok, "KodUrzedu")
    pola = [
        ("NumerReferencyjny", ref_id),
        ("SkrotDokumentu", kod_formularza.text if kod_formularza is not None else ""),
        ("SkrotZlozonejStruktury", base64.b64encode(hashlib.sha1(dane).digest()).decode()),
        ("NazwaStrukturyLogicznej", dok.tag[1:].split("}")[0] if dok.tag.startswith("{") else dok.tag),
        ("DataWplyniecia", wplyniecie.strftime("%Y-%m-%d %H:%M:%S")),
        ("KodUrzedu", kod_urzedu.text if kod_urzedu is not None else ""),
        ("StempelCzasu", wplyniecie.astimezone().isoformat(timespec="seconds")),
    ]
    tresc = "".join("<%s>%s</%s>" % (n, escape(v or ""), n) for n, v in pola)
    tresc += identyfikator(znajdz(dok, "Podmiot1"), 1) + identyfikator(znajdz(dok, "DaneAutoryzujace"), 2)
    return '<?xml version="1.0" encoding="UTF-8"?><Potwierdzenie>' + tresc + "</Potwierdzenie>"


class Bramka(BaseHTTPRequestHandler):
    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0)))
        try:
            zadanie = list(znajdz(ET.fromstring(body), "Body"))[0]
        except (ET.ParseError, TypeError, IndexError):
            return self.odpowiedz(500, "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Niepoprawne zadanie SOAP</faultstring></soap:Fault>")
        operacja = lokalna(zadanie.tag)
        if operacja in ("sendDocument", "sendUnsignDocument"):
            document = znajdz(zadanie, "document")
            ref_id = uuid.uuid4().hex
            with open(os.path.join(FOLDER, ref_id + ".xml"), "wb") as f:
                f.write(base64.b64decode((document.text or "") if document is not None else ""))
            self.wynik(operacja, refId=ref_id, status="300", statusOpis="Dokument w trakcie przetwarzania")
        elif operacja == "requestUPO":
            ref = znajdz(zadanie, "refId")
            ref_id = (ref.text or "").strip() if ref is not None else ""
            sciezka = os.path.join(FOLDER, ref_id + ".xml")
            if not ref_id.isalnum() or not os.path.exists(sciezka):
                return self.wynik(operacja, status="404", statusOpis="Brak dokumentu o numerze referencyjnym " + ref_id)
            with open(sciezka, "rb") as f:
                dane = f.read()
            try:
                tresc = upo(ref_id, dane, datetime.datetime.fromtimestamp(os.path.getmtime(sciezka)))
            except ET.ParseError:
                return self.wynik(operacja, status="400", statusOpis="Dokument odrzucony: niepoprawna struktura XML")
            self.wynik(operacja, upo=tresc, status="200", statusOpis="Przetwarzanie dokumentu zakończone poprawnie, pobierz UPO")
        else:
            self.odpowiedz(500, "<soap:Fault><faultcode>soap:Client</faultcode><faultstring>Nieznana operacja %s</faultstring></soap:Fault>" % escape(operacja))

    def wynik(self, operacja, **pola):
        tresc = "".join("<%s>%s</%s>" % (n, escape(v), n) for n, v in pola.items())
        self.odpowiedz(200, '<%sResponse xmlns="%s">%s</%sResponse>' % (operacja, NS, tresc, operacja))

    def odpowiedz(self, kod, tresc):
        dane = ('<?xml version="1.0" encoding="utf-8"?><soap:Envelope xmlns:soap="http://schemas.xmlsoap.org/soap/envelope/">'
                "<soap:Body>" + tresc + "</soap:Body></soap:Envelope>").encode("utf-8")
        self.send_response(kod)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(dane)))
        self.end_headers()
        self.wfile.write(dane)

    def log_message(self, format, *args):
        pass


if __name__ == "__main__":
    os.makedirs(FOLDER, exist_ok=True)
    serwer = HTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8090), Bramka)
    print("Gateway stand-in on 127.0.0.1:%d, documents in %s" % (serwer.server_port, FOLDER), flush=True)
    serwer.serve_forever()
