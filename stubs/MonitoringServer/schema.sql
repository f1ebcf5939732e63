-- PostgreSQL schema of the stand-in monitoring server: what the NHibernate mappings (Domain/Mappings/*.hbm.xml)
-- do not create. Run after the mappings' tables exist; every statement may run again on a filled database.
-- Unquoted names fold to lower case, so the reports' mixed-case names (Terminals.TerminalID ...) meet them.

-- Columns the reports read that no entity property holds.
alter table Subdealers add column if not exists OrgId integer;
alter table Subdealers add column if not exists PreprocessingBalance double precision not null default 0;
alter table Gateways add column if not exists OrgId integer;
alter table PreprocessingPayments add column if not exists RewardAmount double precision not null default 0;
alter table PreprocessingPayments add column if not exists OperatorsDivisionId integer;
alter table PreprocessingPayments add column if not exists PaymentDateTime timestamp;

-- Dealer tree as a closure table: a row for each dealer and each of its ancestors, the dealer itself included.
create table if not exists HierarchyMap (
    SubdealerID integer not null,
    ParentID integer not null,
    primary key (SubdealerID, ParentID)
);

-- Terminals a login may see; none means all terminals of the login's dealer tree.
create table if not exists AccountTerminals (
    Login varchar(255) not null,
    TerminalId integer not null,
    primary key (Login, TerminalId)
);

create table if not exists OperatorsDivision (
    Id serial primary key,
    Name varchar(255)
);

-- One row per committed reward of a dealer.
create table if not exists RewardsData (
    Id serial primary key,
    SubdealerID integer not null,
    CalcTime timestamp not null,
    BeginBalance double precision not null default 0,
    Income double precision not null default 0,
    Expenditure double precision not null default 0,
    EndBalance double precision not null default 0
);

-- One row per money transfer to a dealer.
create table if not exists SubdealerPayments (
    Id serial primary key,
    SubdealerId integer not null,
    EventDateTime timestamp not null,
    AddAmount double precision not null,
    "limit" double precision,
    Login varchar(255),
    Description text
);

create table if not exists BankAccountsHistory (
    Id serial primary key,
    OperationDateTime timestamp not null,
    Account integer,
    RelativeAccount integer,
    OperationAmount double precision,
    RewardAmount double precision,
    UserId integer,
    NormenoOperatorId integer,
    OperationComment text,
    TerminalID integer,
    InitialSessionNumber varchar(255),
    Params text
);

create table if not exists SubdealerOverdrafts (
    Id serial primary key,
    SubdealerId integer not null,
    BeginDateTime timestamp,
    EndDateTime timestamp,
    Amount double precision,
    CreditAmount double precision,
    Status integer
);

-- The codes the domain classes name (PaymentStatus, PaymentError, PointType, NoticeStatus, TaskStatus, Device).
insert into PaymentStatus (StatusID, Description) values
    (0, 'Waiting'), (7, 'Success'), (8, 'Fatal'), (9, 'Required submit'), (10, 'Blocked'), (106, 'Resurrected')
    on conflict do nothing;
insert into Paymenterrorcodes (errorcode, Description) values (0, 'None'), (1, 'Handbill'), (2, 'Cancelled')
    on conflict do nothing;
insert into PointTypes (Id, Name) values (0, 'Т'), (1, 'К') on conflict do nothing;
insert into NoticeStatuses (Id, Name) values (0, 'Waiting'), (1, 'Sending'), (2, 'Complete') on conflict do nothing;
insert into TaskStatuses (Id, Name) values (0, 'Waiting'), (1, 'Processed'), (7, 'Complete') on conflict do nothing;
insert into Devices (Id, Name) values (1, 'printer'), (2, 'notesAcceptor'), (4, 'softVersion'), (8, 'terminal')
    on conflict do nothing;

-- The groups menu (PointMenu.MenuStructureId) that provider groups and profile menus are chosen from, with
-- the two groups the client names (a new provider's default group and PointMenu.DefaultGroupId).
insert into PointMenus (Id, Name, Body, AccessType) values (0, 'Groups',
    '<root><menu title="Меню"><group id="101" image="" title="Мобильные операторы" />'
    || '<group id="106" image="sv_bg_misc.png" title="Другие услуги" /></menu></root>', 0)
    on conflict do nothing;

-- Self rows for dealers stored without CreateSubdealerRelations (e.g. the first one).
insert into HierarchyMap (SubdealerID, ParentID)
    select s.SubdealerID, s.SubdealerID from Subdealers s
    where not exists (select 1 from HierarchyMap h where h.SubdealerID = s.SubdealerID and h.ParentID = s.SubdealerID);

-- Stored procedures that Storages.Base.Platforms.DBPlatform calls as "select Name(@p0, ...)", in the
-- argument order of their callers in BusinessLogic.

-- CancelPaymentCommand: the payment of that terminal and session fails as cancelled.
create or replace function CancelPreprocessingPayment(aPointId integer, aSession text) returns void as $$
    update PreprocessingPayments set StatusID = 8, errorcode = 2
    where TerminalID = aPointId and InitialSessionNumber = aSession;
$$ language sql;

-- HandbillPaymentCommand: the payment is taken as done by hand.
create or replace function HandbillPreprocessingPayment(aPointId integer, aSession text) returns void as $$
    update PreprocessingPayments set StatusID = 7, errorcode = 1
    where TerminalID = aPointId and InitialSessionNumber = aSession;
$$ language sql;

-- ResurrectPaymentWithDifferParamsCommand: the payment runs again for the given provider and parameters.
create or replace function ResurrectPayment(aPointId integer, aSession text, aProviderId integer,
    aParams text, aLogin text) returns void as $$
    update PreprocessingPayments set ProviderID = aProviderId, Params = aParams, StatusID = 106, errorcode = 0
    where TerminalID = aPointId and InitialSessionNumber = aSession;
$$ language sql;

-- ResurrectPaymentWithSameParamsCommand: the payment runs again as it was.
create or replace function ResurrectPreprocessingPayment(aPointId integer, aSession text, aLogin text)
    returns void as $$
    update PreprocessingPayments set StatusID = 106, errorcode = 0
    where TerminalID = aPointId and InitialSessionNumber = aSession;
$$ language sql;

-- AboutProviderCommand: every rewards profile gets a reward for new processing data, at its percent.
create or replace function GenerateProviderRewards(aProviderDataId integer, aPercent double precision)
    returns void as $$
    insert into ProcessingRewards (ProfileId, ProviderDataId, Amount, Percent, MinPaymentAmount, MaxPaymentAmount,
        AdditionalFeeAmount, AdditionalFeePercent)
    select p.Id, aProviderDataId, 0, aPercent, 0, 0, 0, 0 from RewardsProfiles p
    where not exists (select 1 from ProcessingRewards r where r.ProfileId = p.Id and r.ProviderDataId = aProviderDataId);
$$ language sql;

-- AddAbsentRewardsCommand: the profile gets a reward for each processing data it lacks one for.
create or replace function GenerateAbsentRewards(aProfileId integer) returns void as $$
    insert into ProcessingRewards (ProfileId, ProviderDataId, Amount, Percent, MinPaymentAmount, MaxPaymentAmount,
        AdditionalFeeAmount, AdditionalFeePercent)
    select aProfileId, d.Id, 0, d.RewardPercent, 0, 0, 0, 0 from ProviderData d
    where not exists (select 1 from ProcessingRewards r where r.ProfileId = aProfileId and r.ProviderDataId = d.Id);
$$ language sql;

-- TransferDealerMoneyCommand: the amount moves from one dealer's balance to the other's, and the transfer
-- is written down for the target.
create or replace function AssignAccount(aDealerId integer, aTargetId integer, aAmount double precision,
    aLogin text, aComment text) returns void as $$
    update Subdealers set Balance = Balance - aAmount where SubdealerID = aDealerId;
    update Subdealers set Balance = Balance + aAmount where SubdealerID = aTargetId;
    insert into SubdealerPayments (SubdealerId, EventDateTime, AddAmount, "limit", Login, Description)
    select aTargetId, now(), aAmount, s."Limit", aLogin, aComment from Subdealers s where s.SubdealerID = aTargetId;
$$ language sql;

-- CommitDealerRewardsCommand: the dealer's reward so far goes to its balance, written down for that day.
create or replace function CommitSubdealersReward(aLogin text, aDealerId integer, aDate timestamp)
    returns void as $$
    insert into RewardsData (SubdealerID, CalcTime, BeginBalance, Income, Expenditure, EndBalance)
    select SubdealerID, aDate, Balance, TotalReward, 0, Balance + TotalReward from Subdealers
    where SubdealerID = aDealerId;
    update Subdealers set Balance = Balance + TotalReward, TotalReward = 0 where SubdealerID = aDealerId;
$$ language sql;

-- AddDealerCommand: the new dealer's rows in the closure table, its own and one per ancestor.
create or replace function CreateSubdealerRelations(aDealerId integer) returns void as $$
    insert into HierarchyMap (SubdealerID, ParentID) values (aDealerId, aDealerId) on conflict do nothing;
    insert into HierarchyMap (SubdealerID, ParentID)
    select aDealerId, h.ParentID from HierarchyMap h, Subdealers s
    where s.SubdealerID = aDealerId and h.SubdealerID = s.ParentId
    on conflict do nothing;
$$ language sql;

-- BasicProfileCommand copies: a copy under the new name, with what belongs to the profile; returns the new id.
create or replace function CopyAdSettings(aProfileId integer, aName text) returns integer as $$
declare newId integer;
begin
    insert into AdSettings (Name, SubdealerId) select aName, SubdealerId from AdSettings where Id = aProfileId
    returning Id into newId;
    insert into AdProfiles (AdId, DurationSeconds, AdTypeId, SettingsId)
    select AdId, DurationSeconds, AdTypeId, newId from AdProfiles where SettingsId = aProfileId;
    return newId;
end;
$$ language plpgsql;

create or replace function CopyComissionProfile(aProfileId integer, aName text) returns integer as $$
declare newId integer;
begin
    insert into ComissionProfiles (Name, AccessType, SubdealerId)
    select aName, AccessType, SubdealerId from ComissionProfiles where Id = aProfileId
    returning Id into newId;
    insert into Comissions (Dow, Amount, PrimitiveValue, TimeMinutes, ProfileId)
    select Dow, Amount, PrimitiveValue, TimeMinutes, newId from Comissions where ProfileId = aProfileId;
    return newId;
end;
$$ language plpgsql;

create or replace function CopyRewardsProfile(aProfileId integer, aName text) returns integer as $$
declare newId integer;
begin
    insert into RewardsProfiles (Name, SubdealerId, AccessType)
    select aName, SubdealerId, AccessType from RewardsProfiles where Id = aProfileId
    returning Id into newId;
    insert into ProcessingRewards (ProfileId, ProviderDataId, Amount, Percent, MinPaymentAmount, MaxPaymentAmount,
        AdditionalFeeAmount, AdditionalFeePercent)
    select newId, ProviderDataId, Amount, Percent, MinPaymentAmount, MaxPaymentAmount,
        AdditionalFeeAmount, AdditionalFeePercent from ProcessingRewards where ProfileId = aProfileId;
    return newId;
end;
$$ language plpgsql;

-- A point profile's copy gets its own menu, config and provider settings.
create or replace function CopyPointProfile(aProfileId integer, aName text) returns integer as $$
declare newId integer;
declare newMenuId integer;
begin
    insert into PointMenus (Name, SkinName, Body, AccessType)
    select m.Name, m.SkinName, m.Body, m.AccessType from PointMenus m, PointProfiles p
    where p.Id = aProfileId and m.Id = p.MenuId
    returning Id into newMenuId;
    insert into PointProfiles (AccessType, Processors, Name, SubdealerId, MenuId, IsCustom, version)
    select AccessType, Processors, aName, SubdealerId, newMenuId, IsCustom, version from PointProfiles
    where Id = aProfileId
    returning Id into newId;
    insert into PointConfigs (TechnicalAddress1, TechnicalAddress2, TechnicalAddress3, ShowTitleScreen,
        ShowAdvSecondScreen, SkinName, ProfileId, PayAddresses)
    select TechnicalAddress1, TechnicalAddress2, TechnicalAddress3, ShowTitleScreen,
        ShowAdvSecondScreen, SkinName, newId, PayAddresses from PointConfigs where ProfileId = aProfileId;
    insert into ProviderProfiles (OnlineCheck, OnlinePay, MinPayment, MaxPayment, ProviderId, ProfileId,
        ComissionId, CabinetComissionId, ProcessingId)
    select OnlineCheck, OnlinePay, MinPayment, MaxPayment, ProviderId, newId,
        ComissionId, CabinetComissionId, ProcessingId from ProviderProfiles where ProfileId = aProfileId;
    return newId;
end;
$$ language plpgsql;

-- AddDealerCommand's profiles: a new dealer gets its own copy of each of its parent's terminal templates.
create or replace function CopyParentPointProfiles(aDealerId integer) returns void as $$
declare template record;
declare newId integer;
begin
    for template in select p.Id, p.Name from PointProfiles p inner join Subdealers s on p.SubdealerId = s.ParentId
                    where s.SubdealerID = aDealerId and not p.IsCustom loop
        newId := CopyPointProfile(template.Id, template.Name);
        update PointProfiles set SubdealerId = aDealerId where Id = newId;
    end loop;
end;
$$ language plpgsql;

-- AddDealerCommand, for a dealer right under the admin: it also gets its own copy of the chosen rewards profile.
create or replace function GenerateMainSubdealerProfiles(aDealerId integer, aRewardsProfileId integer)
    returns void as $$
    update Subdealers set RewardsProfileId = CopyRewardsProfile(aRewardsProfileId, Name) where SubdealerID = aDealerId;
    update RewardsProfiles set SubdealerId = aDealerId
    where Id = (select RewardsProfileId from Subdealers where SubdealerID = aDealerId);
    select CopyParentPointProfiles(aDealerId);
$$ language sql;

-- AddDealerCommand, for any other dealer: it works with the chosen rewards profile itself.
create or replace function GenerateBasicSubdealerProfiles(aDealerId integer, aRewardsProfileId integer)
    returns void as $$
    update Subdealers set RewardsProfileId = aRewardsProfileId where SubdealerID = aDealerId;
    select CopyParentPointProfiles(aDealerId);
$$ language sql;

-- Payments report of one terminal by provider (PrimitivePointPaymentsReport runs it as a stored procedure
-- with PointId, DateFrom and DateTo).
-- Npgsql names the arguments as the report does ("PointId" => ...), so the names keep their case.
create or replace function ConsolidatedPayments("PointId" bigint, "DateFrom" timestamp, "DateTo" timestamp)
    returns table ("Код точки" integer, "Имя точки" varchar, "Провайдер" varchar, paymentsCount bigint,
        amountAll double precision, amount double precision, comission double precision) as $$
    select t.TerminalID, t.Name, o.Name, count(pr.Id), sum(pr.AmountAll), sum(pr.Amount), sum(pr.AmountAll - pr.Amount)
    from PreprocessingPayments pr inner join Terminals t on pr.TerminalID = t.TerminalID
        inner join Operators o on pr.ProviderID = o.OperatorID
    where pr.TerminalID = "PointId" and pr.InitializeDateTime >= "DateFrom" and pr.InitializeDateTime < "DateTo"
    group by t.TerminalID, t.Name, o.Name;
$$ language sql;

-- LoadDealersCommand binds the dealer id as a string parameter (text) against the integer HierarchyMap.ParentId;
-- this operator lets PostgreSQL compare the two as numbers, as the given SQL expects.
create or replace function int_eq_text(integer, text) returns boolean as 'select $1 = $2::integer' language sql immutable;
do $$ begin
    if not exists (select 1 from pg_operator where oprname = '=' and oprleft = 'integer'::regtype and oprright = 'text'::regtype) then
        create operator = (leftarg = integer, rightarg = text, function = int_eq_text);
    end if;
end $$;
