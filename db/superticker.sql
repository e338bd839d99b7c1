-- The tables and columns that the reader writes and reads. Load into an empty database.

CREATE TABLE data_source (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255) NOT NULL,
  shortName VARCHAR(63),
  type VARCHAR(63),
  url VARCHAR(255)
);

CREATE TABLE agent_status (
  module VARCHAR(63) NOT NULL,
  machine VARCHAR(255) NOT NULL,
  ok TINYINT(1) NOT NULL DEFAULT 0,
  message VARCHAR(255),
  intervalMinutes INT NOT NULL DEFAULT 0,
  updated DATETIME,
  PRIMARY KEY (module, machine)
);

CREATE TABLE sr_users_hub (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  hub_name VARCHAR(255) NOT NULL
);

CREATE TABLE elc_type (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255) NOT NULL,
  useParties TINYINT(1) NOT NULL DEFAULT 0,
  useOffices TINYINT(1) NOT NULL DEFAULT 0,
  useAreas TINYINT(1) NOT NULL DEFAULT 0,
  usePosition TINYINT(1) NOT NULL DEFAULT 0,
  areaLabel VARCHAR(63)
);

CREATE TABLE elc_event (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255) NOT NULL,
  nameShort VARCHAR(255),
  date DATE,
  datafeedChar VARCHAR(255),
  sourceID INT,
  typeID INT,
  hubID INT
);

CREATE TABLE elc_office (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255) NOT NULL,
  nameShort VARCHAR(63),
  datafeedChar VARCHAR(255)
);

CREATE TABLE elc_area (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255) NOT NULL,
  nameShort VARCHAR(63),
  datafeedChar VARCHAR(255)
);

CREATE TABLE elc_party (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255) NOT NULL,
  nameShort VARCHAR(63),
  datafeedChar VARCHAR(255)
);

CREATE TABLE elc_contest (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  eventID INT NOT NULL,
  officeID INT,
  areaID INT,
  parentID INT,
  positions INT,
  datafeedChar VARCHAR(255),
  pollsReported INT NOT NULL DEFAULT 0,
  pollsTotal INT NOT NULL DEFAULT 0,
  votesPercent DOUBLE NOT NULL DEFAULT 0,
  manual TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE elc_candidate (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  firstName VARCHAR(255),
  lastName VARCHAR(255),
  partyID INT,
  datafeedChar VARCHAR(255)
);

CREATE TABLE elc_choice (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  contestID INT NOT NULL,
  candidateID INT,
  datafeedChar VARCHAR(255),
  votes INT NOT NULL DEFAULT 0,
  elected TINYINT(1) NOT NULL DEFAULT 0,
  incumbent TINYINT(1) NOT NULL DEFAULT 0,
  acclaimed TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE custom_topic (
  id INT AUTO_INCREMENT PRIMARY KEY,
  name VARCHAR(255) NOT NULL,
  broadcastName VARCHAR(255),
  hubID INT
);

CREATE TABLE custom (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  topicID INT NOT NULL,
  priority INT NOT NULL DEFAULT 0,
  output TINYINT(1) NOT NULL DEFAULT 0,
  sourceID INT
);

CREATE TABLE custom_tag (
  ID INT AUTO_INCREMENT PRIMARY KEY,
  customID INT NOT NULL,
  `key` VARCHAR(63) NOT NULL,
  `value` VARCHAR(255),
  `type` VARCHAR(15) NOT NULL DEFAULT 'text'
);
