CREATE TABLE transistores (
	nombre TEXT UNIQUE,
	tipo TEXT,
	c TEXT,
	ic TEXT,
	vce TEXT,
	pot TEXT,
	hfe TEXT,
	frec TEXT,
	encap TEXT
);
