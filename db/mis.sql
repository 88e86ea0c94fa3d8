drop schema if exists mis cascade;
create schema mis;

-- advances returns, deposits, paying accounts
create table mis.VCAdvance1_Head (
  Refer_No bpchar, Refer_Date bpchar, Advance_No bpchar, Advance_Type bpchar,
  Advance_Name bpchar, Advance_Pos bpchar, Advance_Date bpchar, Advance_DueDate bpchar,
  Advance_Amount numeric, Advance_Garantee bpchar, Advance_Cause bpchar, Advance_ActRange bpchar,
  Advance_DepName bpchar, Pay_Id bpchar, Cheque_No bpchar, Account_No bpchar,
  Paid_Amount numeric, Ret1_Amount numeric, Ret2_Amount numeric, Ret3_Amount numeric, Chk bpchar
);
create table mis.VCAdvance1_Return (
  Refer_No bpchar, Advance_No bpchar, Return_Date bpchar, Bill_No bpchar, Return_Amount numeric, Chk bpchar
);
create table mis.Payable2 (
  Refer_No bpchar, Refer_Date bpchar, AP_Id bpchar, Supp_Id bpchar, Supp_Name bpchar, Supp_Address bpchar,
  Item bpchar, Amount numeric, Due_Date bpchar, User_Add bpchar, Ret_Date bpchar, VC_No bpchar,
  Ret_Amount numeric, User_Ret bpchar, Remark bpchar, Chk bpchar
);
create table mis.Payment1 (
  Pay_Id bpchar, Pay_Name bpchar, Acc_Name bpchar, BAccount_No bpchar, Bank_Id bpchar, Account_No bpchar,
  GFMIS_Code bpchar, Remark bpchar, Cheque_Pay bpchar, Pay_Type bpchar
);
create table mis.RunNo (
  BudGet_Year bpchar, PY2_No integer, Tax_No integer, Add_No integer, ChecqueVC_No integer, PaidVC_No integer
);
insert into mis.RunNo values ((extract(year from current_date)::integer + 543)::text, 0, 0, 0, 0, 0);
create table mis.DocRunno1 (Doc_Id bpchar, Doc_Sname bpchar, Runno1 integer, Budget_Year bpchar);
insert into mis.DocRunno1 values ('10', 'บส.', 0, (extract(year from current_date)::integer + 543)::text);

-- withdrawal requests and paid vouchers
create table mis.VCPay2_Head (
  Refer_No bpchar, Refer_Date bpchar, VC_No bpchar, VC_Date bpchar, VC_Name1 bpchar, VC_Pos1 bpchar,
  Total_Amount numeric, BudgetType_Id bpchar, BudgetType_Name bpchar, Dep_Id bpchar, Dep_Name bpchar,
  Remark bpchar, PGI_ID bpchar, PGI_Name bpchar, User_Id bpchar, FUser_Id bpchar, Chk bpchar
);
create table mis.VCPay2_Item (
  Refer_No bpchar, Refer_Count integer, VC_Item bpchar, Account_No bpchar, Supp_Id bpchar, Supp_Name bpchar,
  VC_Amount2 numeric, VAT_Amount numeric, Tax_Amount numeric, Disc_Amount numeric, Late_Amount numeric,
  Net_Amount numeric, Advance_No bpchar, Advance_Amount numeric, CutPaid_No bpchar, Act_Id bpchar,
  Dep_Id bpchar, Chk bpchar
);
create table mis.VCPaid_Head (
  PaidVC_No bpchar, Paid_Date bpchar, Total_Amount numeric, Remark bpchar, User_Id bpchar, Chk bpchar
);
create table mis.VCPaid_Item (
  PaidVC_No bpchar, PaidVC_Count integer, ReferB_No bpchar, ReferB_Count integer, CutPaid_No bpchar,
  Act_Id bpchar, Account_No bpchar, Net_Amount numeric, VC_No bpchar, Item bpchar, Chk bpchar
);
create table mis.VCPaid_Payment (
  PaidVC_No bpchar, PaidVC_Count integer, Pay_Id bpchar, Cheque_No bpchar, Cheque_BNo bpchar, Cheque_Date bpchar,
  Paid_Amount numeric, Paid_to_Name bpchar, VC_No bpchar, Remark bpchar, BAccount_No bpchar, Account_No bpchar,
  Chk bpchar
);
create table mis.Activity (
  Budget_Year bpchar, Act_Id bpchar, Act_Name bpchar, Budget_Amt numeric, ChangeDue_Amt numeric, Chk bpchar
);

-- voucher desk and paid vouchers
create table mis.VCPay2_Req (
  Req_No bpchar, Req_Date bpchar, ReferB_No bpchar, Item bpchar, Amount numeric, VC_Name1 bpchar, VC_Name2 bpchar,
  Dep_Name bpchar, Post_Date bpchar, Post_Time bpchar, Actor_Name1 bpchar, Reject_Date bpchar, Reject_Time bpchar,
  Reject_Remark bpchar, Actor_Name2 bpchar, Chk bpchar
);
create table mis.VCPaid_GFRefer (PaidVC_No bpchar, Chk bpchar);
create table mis.ActivityPaid (CutPaid_No bpchar, Actual_Amt numeric, Chk bpchar);
create view mis.v_VCPaid_Item as
  select i.PaidVC_No, i.PaidVC_Count, h.Paid_Date, i.ReferB_No, i.ReferB_Count, i.VC_No, i.Item, i.Net_Amount,
    i.CutPaid_No, i.Act_Id, i.Account_No, h.Chk
  from mis.VCPaid_Head h join mis.VCPaid_Item i on i.PaidVC_No = h.PaidVC_No
  where h.Chk not in ('x','X');
-- advance payments and receipts of advance documents
create table mis.VCAdvance1_PaidB1 (
  Refer_No bpchar, Budget_Id bpchar, Func_Id bpchar, Fund_Id bpchar, VC_No bpchar, Paid_No bpchar,
  Paid_Date bpchar, Paid_Amount numeric, Remark bpchar, Chk bpchar
);
create table mis.VCAdvance1_CL_Head (
  RA_No bpchar, RA_Date bpchar, Actor_Name bpchar, Actor_Pos bpchar, Ret_Amount numeric,
  User_Id bpchar, User_Name bpchar, Chk bpchar
);
create table mis.VCAdvance1_CL_Item (
  RA_No bpchar, RA_ICount integer, ReferB_No bpchar, ReferB_Count integer, VC_No bpchar, VC_Date bpchar,
  Advance_No bpchar, Advance_Date bpchar, Advance_Amount numeric, Advance_Name bpchar, Chk bpchar
);
-- items of withdrawal requests with their voucher and the receipt of advance documents holding them
create view mis.v_VCPay2_Item2 as
select i.Refer_No, i.Refer_Count, i.VC_Item, i.Account_No, i.VC_Amount2, i.Tax_Amount, i.Disc_Amount, i.Late_Amount,
  i.Advance_No, i.Advance_Amount, i.CutPaid_No, i.Act_Id, i.Dep_Id, h.VC_No, h.VC_Date, h.VC_Name1, h.VC_Pos1,
  h.Chk as h_Chk, c.RA_No, c.RA_ICount, r.RA_Date, c.Chk as RA_Chk
from mis.VCPay2_Item i join mis.VCPay2_Head h on h.Refer_No = i.Refer_No
  left join mis.VCAdvance1_CL_Item c on c.ReferB_No = i.Refer_No and c.Advance_No = i.Advance_No
  left join mis.VCAdvance1_CL_Head r on r.RA_No = c.RA_No;
-- cheques and cash
create table mis.Cheque_Pay (
  ChecqueVC_No bpchar, Cheque_BNo bpchar, Cheque_No bpchar, Pay_Date bpchar, Paid_to_Name bpchar,
  Pay_Amount numeric, Item bpchar, VC_No bpchar, BAccount_No bpchar, Bank_Id bpchar, CutPay_Date bpchar, Chk bpchar
);
create table mis.Cash_Out (Refer_No bpchar, Refer_Count integer, Actor1 bpchar, Actor2 bpchar, post_time bpchar);
create table mis.gf_Operator (user_id bpchar, user_name bpchar);
-- withholding tax
create table mis.VCTax_Head (
  TaxVC_No bpchar, TaxVC_Date bpchar, ReferB_No bpchar, ReferB_Count integer, Tax_No bpchar, Supp_Name bpchar,
  Supp_Address bpchar, Item bpchar, ReqVC_No bpchar, ReqVC_Date bpchar, PO_No bpchar, PO_Date bpchar,
  ItemType_Id bpchar, Paid_Date bpchar, Paid_Amount numeric, Paid_VAT numeric, Paid_Tax numeric,
  Late_Amount numeric, Late_Tax numeric, Paid_TaxTotal numeric, VC_No bpchar, Transfer_Name bpchar,
  Transfer_Address bpchar, User_Id bpchar, Chk bpchar
);
create table mis.VCTax_Head_Add (TaxVC_No bpchar, ReferB_No bpchar, ReferB_Count integer);
create table mis.gf_Supplier (Tax_No bpchar, Supp_Name bpchar, Supp_Address bpchar, Supp_Type bpchar);
create view mis.v_VCPay2_Item as
  select i.Refer_No, i.Refer_Count, h.Refer_Date, h.VC_No, h.VC_Date, i.Supp_Id, i.Supp_Name, i.VC_Item,
    i.VC_Amount2, i.VAT_Amount, i.Tax_Amount, i.Late_Amount
  from mis.VCPay2_Head h join mis.VCPay2_Item i on i.Refer_No = h.Refer_No
  where h.Chk not in ('x','X');
-- budget and GL
create table mis.ActivityBAdd (
  Budget_Year bpchar, Add_No bpchar, Add_Date bpchar, Act_Id bpchar, Item bpchar, Add_Amt numeric, User_ID bpchar, Chk bpchar
);
create table mis.BudgetType (BudgetType_Id bpchar, BudgetType_Name bpchar, BudgetSubType_Id bpchar);
create table mis.Department (Dep_Id bpchar, Dep_Name bpchar);
create table mis.FundCenter (FundCenter_Id bpchar, FundCenter_Name bpchar);
create table mis.RoundAccount (Budget_Year bpchar, Round_No bpchar, Begin_Date bpchar, End_Date bpchar);
create table mis.AccountChart (Account_No bpchar, Account_Name bpchar, Account_Main bpchar, Set_Post bpchar, Chk_Item bpchar);
create table mis.SubAccount (Account_No bpchar, SubAcc_Id bpchar, SubAcc_Name bpchar, Refer_No bpchar);
create view mis.v_SubAccountChart as
  select a.Account_No, a.Account_Name, coalesce(s.SubAcc_Id, '') as SubAcc_Id, coalesce(s.SubAcc_Name, '') as SubAcc_Name,
    coalesce(s.Refer_No, '') as Refer_No, a.Chk_Item
  from mis.AccountChart a left join mis.SubAccount s on s.Account_No = a.Account_No;
create table mis.GL_Book1_Head (
  GLBook_No bpchar, GLBook_Date bpchar, GLBook_Voucher bpchar, GLBook_Description bpchar, PostType_Id bpchar,
  Budget_Year bpchar, Round_No bpchar, User_Id bpchar, Chk bpchar
);
create table mis.GL_Book1_Item (
  GLBook_No bpchar, Account_No bpchar, Description bpchar, DR_Amount numeric, CR_Amount numeric,
  BudgetType_Id bpchar, Dep_Id bpchar, FundCenter_Id bpchar
);
create view mis.v_VCPaid_Payment as
  select p.PaidVC_No, p.PaidVC_Count, h.Paid_Date, p.Pay_Id, b.Acc_Name, p.Paid_Amount, p.VC_No, p.Account_No, p.Chk
  from mis.VCPaid_Head h join mis.VCPaid_Payment p on p.PaidVC_No = h.PaidVC_No
    left join mis.Payment1 b on b.Pay_Id = p.Pay_Id
  where h.Chk not in ('x','X');
