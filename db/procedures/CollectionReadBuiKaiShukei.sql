-- The rows of BuiKaiShukei that the RC collection registers for the property.
SELECT * FROM BuiKaiShukei;
