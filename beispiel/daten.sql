-- Beispieldaten für die Datenbankquellen (geladen von stubs/datenbank-einrichten.sh)
DROP TABLE IF EXISTS konten;
CREATE TABLE konten (
    mandant     text NOT NULL,
    kontonummer text NOT NULL,
    kontoart    text NOT NULL,
    bezeichnung text NOT NULL,
    saldo       numeric(12, 2) NOT NULL,
    bemerkung   text
);
INSERT INTO konten VALUES
    ('100', '1000', 'S', 'Kasse', 1250.50, 'Hauptkasse'),
    ('100', '1200', 'S', 'Bank', 48000.00, NULL),
    ('100', '4400', 'H', 'Erlöse', -73500.25, 'Umsatz 19 %'),
    ('200', '1000', 'S', 'Kasse Filiale', 310.00, NULL);
