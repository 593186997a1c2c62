# Stands in for the distance-calculation service asked by KalkOdleglosciDialog.
# GET /distance?from=<town or postcode>&to=<town or postcode> answers "name;postcode;name;postcode;km"
# (great-circle km from the table below, rounded); a place it does not know gives 404 and a message.
# Start: python3 stubs/Distance/distance_server.py [port]   (default 8091, on 127.0.0.1)
import math
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import urlparse, parse_qs

MIEJSCOWOSCI = [
    ("Warszawa", "00-001", 52.2297, 21.0122),
    ("Kraków", "30-001", 50.0647, 19.9450),
    ("Łódź", "90-001", 51.7592, 19.4560),
    ("Wrocław", "50-001", 51.1079, 17.0385),
    ("Poznań", "60-001", 52.4064, 16.9252),
    ("Gdańsk", "80-001", 54.3520, 18.6466),
    ("Gdynia", "81-001", 54.5189, 18.5305),
    ("Szczecin", "70-001", 53.4285, 14.5528),
    ("Bydgoszcz", "85-001", 53.1235, 18.0084),
    ("Toruń", "87-100", 53.0138, 18.5984),
    ("Lublin", "20-001", 51.2465, 22.5684),
    ("Białystok", "15-001", 53.1325, 23.1688),
    ("Katowice", "40-001", 50.2649, 19.0238),
    ("Częstochowa", "42-200", 50.8118, 19.1203),
    ("Radom", "26-600", 51.4027, 21.1471),
    ("Kielce", "25-001", 50.8661, 20.6286),
    ("Rzeszów", "35-001", 50.0412, 21.9991),
    ("Olsztyn", "10-001", 53.7784, 20.4801),
    ("Opole", "45-001", 50.6751, 17.9213),
    ("Zielona Góra", "65-001", 51.9356, 15.5062),
    ("Gorzów Wielkopolski", "66-400", 52.7368, 15.2288),
]


def znajdz(tekst):
    t = (tekst or "").strip().lower()
    for m in MIEJSCOWOSCI:
        if t in (m[0].lower(), m[1]):
            return m
    return None


def odleglosc(a, b):
    f1, l1, f2, l2 = map(math.radians, (a[2], a[3], b[2], b[3]))
    h = math.sin((f2 - f1) / 2) ** 2 + math.cos(f1) * math.cos(f2) * math.sin((l2 - l1) / 2) ** 2
    return round(2 * 6371.0 * math.asin(math.sqrt(h)))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        q = parse_qs(url.query)
        if url.path.rstrip("/") != "/distance":
            return self.odpowiedz(404, "Nieznane zapytanie")
        od, do = q.get("from", [""])[0], q.get("to", [""])[0]
        for nazwa in (od, do):
            if znajdz(nazwa) is None:
                return self.odpowiedz(404, "Nieznana miejscowość: " + nazwa)
        a, b = znajdz(od), znajdz(do)
        self.odpowiedz(200, "%s;%s;%s;%s;%d" % (a[0], a[1], b[0], b[1], odleglosc(a, b)))

    def odpowiedz(self, kod, tekst):
        body = tekst.encode("utf-8")
        self.send_response(kod)
        self.send_header("Content-Type", "text/plain; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8091
    HTTPServer(("127.0.0.1", port), Handler).serve_forever()
