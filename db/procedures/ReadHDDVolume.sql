-- The capacity of the basic database: its size limit, and what of it is not used yet.
SELECT m.max_page_count * s.page_size AS TOTAL_VOLUME, (m.max_page_count - p.page_count) * s.page_size AS FREE_VOLUME
    FROM pragma_max_page_count() m, pragma_page_count() p, pragma_page_size() s;
