-- Sample data source for trying and testing dictionaries and reports: two tables joined by a foreign key.
-- Loaded by tests/services.sh into the PostgreSQL database exporter2_sample (owner exporter2).
DROP TABLE IF EXISTS orders;
DROP TABLE IF EXISTS customers;
CREATE TABLE customers (
  customer_id integer PRIMARY KEY,
  name varchar(40) NOT NULL,
  country varchar(20) NOT NULL
);
CREATE TABLE orders (
  order_id integer PRIMARY KEY,
  customer_id integer NOT NULL REFERENCES customers (customer_id),
  order_date date NOT NULL,
  amount numeric(10,2) NOT NULL
);
INSERT INTO customers VALUES (1, 'Alpha Ltd', 'UK'), (2, 'Beta GmbH', 'DE'), (3, 'Gamma SA', 'FR'), (4, 'Delta Inc', 'US');
INSERT INTO orders VALUES
  (1, 1, '2026-01-05', 120.00), (2, 1, '2026-02-11', 80.50), (3, 2, '2026-01-20', 300.00),
  (4, 2, '2026-03-02', 45.25), (5, 2, '2026-03-15', 150.00), (6, 3, '2026-02-01', 99.99),
  (7, 4, '2026-01-09', 410.00), (8, 4, '2026-02-23', 60.00), (9, 4, '2026-03-30', 75.75);
