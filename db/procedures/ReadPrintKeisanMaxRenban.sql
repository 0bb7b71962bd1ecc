-- The highest serial number of the calculation sheet (empty while nothing is calculated).
SELECT MAX(RENBAN) AS RENBAN, MAX(RENBAN) AS MAX_RENBAN FROM Keisan;
