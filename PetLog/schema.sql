-- The site's tables in PostgreSQL, with the lookup rows (pet types and breeds).
CREATE TABLE logins (
    id serial PRIMARY KEY,
    username text NOT NULL,
    pass uuid NOT NULL,
    startdate timestamp NOT NULL,
    enddate timestamp NOT NULL,
    fl_role integer NOT NULL,
    fl_activecode integer NOT NULL
);

CREATE TABLE persons (
    id serial PRIMARY KEY,
    fl_login integer NOT NULL REFERENCES logins (id),
    isactive boolean NOT NULL,
    firstname text NOT NULL,
    lastname text NOT NULL,
    email text NOT NULL,
    commphone text NOT NULL
);

CREATE TABLE pettypes (
    id serial PRIMARY KEY,
    name text NOT NULL
);

CREATE TABLE breeds (
    id serial PRIMARY KEY,
    fl_pettype integer NOT NULL REFERENCES pettypes (id),
    breedname text NOT NULL
);

CREATE TABLE pets (
    id serial PRIMARY KEY,
    fl_person integer NOT NULL REFERENCES persons (id),
    petname text NOT NULL,
    fl_pettype integer NOT NULL REFERENCES pettypes (id),
    dob timestamp NOT NULL,
    weight numeric NOT NULL,
    gender text NOT NULL,
    fl_breed integer NOT NULL REFERENCES breeds (id),
    immunization boolean NOT NULL,
    note text
);

CREATE TABLE attachments (
    id serial PRIMARY KEY,
    fl_pet integer REFERENCES pets (id),
    filename text NOT NULL,
    filepath text NOT NULL
);

CREATE TABLE records (
    id serial PRIMARY KEY,
    fl_pet integer NOT NULL REFERENCES pets (id),
    filename text NOT NULL,
    filepath text NOT NULL,
    note text
);

INSERT INTO pettypes (name) VALUES ('Dog'), ('Cat'), ('Bird');
INSERT INTO breeds (fl_pettype, breedname) VALUES
    (1, 'Beagle'), (1, 'Labrador'), (1, 'Poodle'),
    (2, 'Persian'), (2, 'Siamese'),
    (3, 'Canary'), (3, 'Parrot');

CREATE TABLE "Accounts" (
    id serial PRIMARY KEY,
    name text NOT NULL
);

CREATE TABLE "Professionals" (
    id serial PRIMARY KEY,
    firstname text NOT NULL,
    lastname text NOT NULL,
    calendarurl text,
    accountid integer NOT NULL REFERENCES "Accounts" (id)
);

CREATE TABLE "Appointments" (
    id serial PRIMARY KEY,
    professionalid integer NOT NULL REFERENCES "Professionals" (id),
    start timestamp NOT NULL,
    finish timestamp NOT NULL,
    locked boolean NOT NULL DEFAULT false
);
