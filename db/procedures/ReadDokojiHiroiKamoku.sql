-- The subjects of the earthwork takeoff @DOKOJI_KEY.
SELECT * FROM DokojiHiroiKamoku WHERE DOKOJI_KEY = @DOKOJI_KEY ORDER BY HYOJI_JUN, rowid;
