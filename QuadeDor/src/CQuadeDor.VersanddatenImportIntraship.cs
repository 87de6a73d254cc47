/*
 * Registers two fixed, pipe-delimited shipping-data export templates in the database chosen by the
 * caller. It returns 0 when every step succeeds and 1 after any failure.
 * CYLATRO_VersanddatenImportIntraship first passes the connection arguments to DebugOut and then
 * to prireTec.DB.SetupConnection. Only after that does it hand each template, as one XML string,
 * to melveFen.Classes.Versanddaten.ImportOhneKonvertierung. Both templates have the same 183
 * numbered fields split into four record sections, and they differ only in their name and in the
 * cash-on-delivery fields. All steps share one try block, so an exception at any step skips the
 * remaining steps and is reported through lormeDor.cylatroErrorHandler.
 */
using System;

namespace QuadeDor
{
    public partial class CQuadeDor : IQuadeDor
    {

        /// <summary>
        /// SRV, DBN, DBU, DBP and kBenutzer are forwarded unchanged, in this order, to both
        /// DebugOut and SetupConnection, so those two calls must keep matching parameter orders.
        /// The result is a status code rather than an exception: 0 means both templates were handed
        /// to the import, and 1 means some step threw. Callers therefore have to check the returned
        /// int. Calling the method again repeats the connection setup and both imports with the
        /// same literal templates. No state is kept on the instance between calls.
        /// </summary>
        public int CYLATRO_VersanddatenImportIntraship(string SRV, string DBN, string DBU, string DBP, int kBenutzer)
        {
            // One try block wraps all four calls. If the second import throws after the first one
            // finished, the first template stays imported, because nothing in the catch path
            // undoes it. A failure in DebugOut or SetupConnection stops the method before either
            // template is touched. In every one of these cases the method returns 1. To let one
            // template import even when the other fails, each call would need its own try block.
            try
            {
                // Runs before the connection is set up and receives all five arguments exactly as
                // passed. Its output is therefore produced even when SetupConnection later throws
                // with the same values. Because it sits inside the try block, an exception thrown
                // by DebugOut itself also ends the method with a return value of 1, and in that
                // case no connection is set up and no import is made.
                DebugOut(SRV, DBN, DBU, DBP, kBenutzer);


                // Receives the caller's server, database, user, password and kBenutzer values,
                // followed by a fixed trailing 0. It is called before both imports, so a failure
                // here returns 1 with neither template registered. Changing the order so that the
                // imports come first would run them before this call has configured anything from
                // the caller's arguments.
                prireTec.DB.SetupConnection(
                 SRV, DBN, DBU, DBP, kBenutzer, 0);


                // First template, named with the suffix Inland. Fields are separated by '|',
                // cKomma is '.', and nKopfzeile and nZusatzzeile are both 0. Fields 0–104 form the
                // shipment section. Fields 105, 142 and 173 hold the $#Zeilenumbruch#$ placeholder
                // with nMaxlen 0, and they start the sender (106–141), receiver (143–172) and item
                // (174–182) sections. Each section opens with $#Lieferschein_InterneNummer#$ (max
                // 10) and a fixed Satzart default such as DPEE-SHIPMENT (max 30). Service
                // Nachnahme defaults to 0, and fields 12–14 stay empty. For example, field 2
                // carries the fixed value EPN, which is three characters within its nMaxlen of 6.
                melveFen.Classes.Versanddaten.ImportOhneKonvertierung("<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
"\r\n<tAdressExportVorlage xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">" +
"\r\n  <cName>Intraship 5.7 Inland</cName>\r\n  <cBeschreibung>Für den nationalen Versand mit dem Produktcode EPN</cBeschreibung>\r\n  <cTrennzeichen>|</cTrennzeichen>" +
"\r\n  <cKomma>.</cKomma>\r\n  <nKopfzeile>0</nKopfzeile>\r\n  <nZusatzzeile>0</nZusatzzeile>\r\n  <tAdressExportFelder>\r\n    <Feld>" +
"\r\n      <nFeldNr>0</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Lieferschein_InterneNummer#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Ordnungsnummer (ab hier Satzart Sendung)</cName>\r\n      <nMaxlen>10</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>1</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>DPEE-SHIPMENT</cStandardWert>\r\n      <cName>Satzart</cName>" +
"\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>2</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>EPN</cStandardWert>\r\n      <cName>Produktcode</cName>" +
"\r\n      <nMaxlen>6</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>3</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Lieferschein_Datum_YYYYMMDD#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Sendungsdatum</cName>\r\n      <nMaxlen>8</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>4</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Lieferschein_Gewicht#$</cWert>" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Summe Gewicht</cName>\r\n      <nMaxlen>22</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>5</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Summe Volumen</cName>\r\n      <nMaxlen>22</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>6</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Versicherungswert</cName>" +
"\r\n      <nMaxlen>22</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>7</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Versicherungswährung</cName>" +
"\r\n      <nMaxlen>3</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>8</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Lieferschein_Nummer#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Sendungsreferenz</cName>" +
"\r\n      <nMaxlen>35</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>9</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>10</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Senderreferenz</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>11</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>0</cStandardWert>" +
"\r\n      <cName>Service Nachnahme</cName>\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>12</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Nachnahme Wert</cName>\r\n      <nMaxlen>22</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>13</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Nachnahme Währung</cName>\r\n      <nMaxlen>3</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>14</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Nachnahme Typ</cName>" +
"\r\n      <nMaxlen>25</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>15</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Unfrei</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>16</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Express10</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>17</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Express12</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>18</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Express9</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>19</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Gefahrgut</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>20</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Höherversicherung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>21</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Sperrgut</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>22</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Sperrgut Typ</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>23</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Nachtservice</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>24</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Zustelldatum</cName>" +
"\r\n      <nMaxlen>8</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>25</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Warenwert</cName>" +
"\r\n      <nMaxlen>22</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>26</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Warenwertwährung</cName>" +
"\r\n      <nMaxlen>3</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>27</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Sperrgut Alt</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>28</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Gefahrgutklasse</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>29</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Handelsbedingungen</cName>" +
"\r\n      <nMaxlen>3</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>30</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Sendungstyp für besondere Typen von Sendungen</cName>" +
"\r\n      <nMaxlen>3</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>31</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Empfänger zahlt</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>32</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Samstagszustellung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>33</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>VT</cStandardWert>" +
"\r\n      <cName>Teilnahme</cName>\r\n      <nMaxlen>2</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>34</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Service beleglose Nachnahme</cName>\r\n      <nMaxlen>1</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>35</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Zeitpunktzustellung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>36</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Uhrzeit für Zeitpunktzustellung</cName>" +
"\r\n      <nMaxlen>4</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>37</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Sonderfrühzustellung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>38</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Nachmittagszustellung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>39</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Abendzustellung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>40</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Sonn- und Feiertagszustellung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>41</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service EPN Mehrpaket</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>42</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Express</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>43</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Eigenhändig</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>44</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Rückschein</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>45</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Samstagsabholung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>46</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Spätabholung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>47</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Abliefernachweis</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>48</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Unfrei Zahlungtyp</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>49</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Unfrei Kundennummer/Abrechnungsnummer</cName>" +
"\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>50</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Kennzahl Fracht in Straße</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>51</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Selbstabholung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>52</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Economy</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>53</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Premium</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>54</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Seepaket</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>55</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Rolle ohne Beförderungshilfe</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>56</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Anzahl International</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>57</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Vorausverfügung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>58</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Vorausverfügung Typ</cName>" +
"\r\n      <nMaxlen>6</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>59</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Vorausverfügung Transport</cName>" +
"\r\n      <nMaxlen>4</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>60</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>61</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>62</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>63</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>64</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>65</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>66</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>67</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>68</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>69</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>70</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>71</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>72</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Servive GoGreen</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>73</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service SMSAVISO</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>74</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Identitätsprüfung Extra</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>75</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Proaktive Prüfung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>76</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Identitäts- und Altersprüfung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>77</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service BYPASS</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>78</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service DIRECTINJECTION</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>79</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Vertragsvorlagen</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>80</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>81</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Teillieferung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>82</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Delivery on Time From (hour value)</cName>" +
"\r\n      <nMaxlen>2</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>83</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Delivery on Time From (minute value)</cName>" +
"\r\n      <nMaxlen>2</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>84</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Delivery on Time To (hour value)</cName>" +
"\r\n      <nMaxlen>2</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>85</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Delivery on Time To (minute value)</cName>" +
"\r\n      <nMaxlen>2</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>86</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Hold at Facility</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>87</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Handover to Broker</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>88</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Bonded Shipments</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>89</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Breakbulk</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>90</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Storage at Facility</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>91</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Dispo of Nondeliverable</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>92</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service no Part Delivery</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>93</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Delivery Notification</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>94</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Servive NDS</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>95</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Distribute</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>96</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Duties Taxes Paid</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>97</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Split VAT Billing</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>98</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Stretch</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>99</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service remote Area Delivery</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>100</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Transport Collection</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>101</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Prealert Notification</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>102</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Drop at Facility</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>103</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Ident Premium</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>104</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Sendungs Avise</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>105</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Zeilenumbruch#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Leerzeile (ab hier Satzart Absender)</cName>\r\n      <nMaxlen>0</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>106</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Lieferschein_InterneNummer#$</cWert>" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Ordnungsnummer</cName>\r\n      <nMaxlen>10</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>107</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>DPEE-SENDER</cStandardWert>\r\n      <cName>Satzart</cName>" +
"\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>108</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>EKP</cName>" +
"\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>109</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Firma_Name#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Firmenname</cName>\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>110</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Firmenname Zusatz</cName>\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>111</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Firma_Inhaber#$</cWert>" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Kontaktperson</cName>\r\n      <nMaxlen>30</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>112</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Firma_StrasseOHNr#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Straße</cName>" +
"\r\n      <nMaxlen>40</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>113</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Firma_HausNr#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Hausnummer</cName>\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>114</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>zus. Adressinfo</cName>\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>115</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Firma_PLZ#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>PLZ</cName>\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>116</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Firma_Ort#$</cWert>" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Stadt</cName>\r\n      <nMaxlen>50</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>117</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />" +
"\r\n      <cSuffix />\r\n      <cStandardWert>DE</cStandardWert>\r\n      <cName>Ländercode</cName>\r\n      <nMaxlen>3</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>118</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Bemerkung</cName>\r\n      <nMaxlen>60</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>119</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Firma_EMail#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Email</cName>" +
"\r\n      <nMaxlen>255</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>120</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Firma_Tel#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Telefonnummer</cName>\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>121</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Code Branch</cName>\r\n      <nMaxlen>2</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>122</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Zusatztext 1</cName>\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>123</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Zusatztext 2</cName>\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>124</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Zusatztext 3</cName>\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>125</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>\r\n      <nMaxlen>6</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>126</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>\r\n      <nMaxlen>10</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>127</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Bank_BLZ#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Bankleitzahl</cName>" +
"\r\n      <nMaxlen>15</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>128</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Bank_KontoNr#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Kontonummer</cName>\r\n      <nMaxlen>15</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>129</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Bank_Institut#$</cWert>" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Bankname</cName>\r\n      <nMaxlen>30</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>130</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Bank_Inhaber#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Kontoinhaber</cName>" +
"\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>131</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Lieferschein_Nummer#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Verwendungszweck</cName>\r\n      <nMaxlen>70</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>132</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>\r\n      <nMaxlen>7</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>133</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>\r\n      <nMaxlen>4</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>134</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Firma_UStID#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Umsatzsteuer-ID</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>135</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Bank_IBAN#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>IBAN-Code</cName>\r\n      <nMaxlen>34</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>136</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Bank_BIC#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>BIC/SWIFT Code</cName>\r\n      <nMaxlen>11</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>137</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Mobiltelefonnummer</cName>\r\n      <nMaxlen>20</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>138</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Customer Registration Nr.</cName>" +
"\r\n      <nMaxlen>8</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>139</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Additional Address 2</cName>" +
"\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>140</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Customer Reference Number</cName>" +
"\r\n      <nMaxlen>35</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>141</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Firma_Fax#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Fax</cName>\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>142</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Zeilenumbruch#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Leerzeile (ab hier Satzart Empfänger)</cName>\r\n      <nMaxlen>0</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>143</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Lieferschein_InterneNummer#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Ordnungsnummer</cName>" +
"\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>144</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>DPEE-RECEIVER</cStandardWert>" +
"\r\n      <cName>Satzart</cName>\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>145</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Liefer_VornameName#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Firmenname</cName>\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>146</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Rechnung_Firma#$</cWert>" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Firmenname 2</cName>\r\n      <nMaxlen>30</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>147</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Kunde_Liefer_Firmenzusatz#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Firmenname 3</cName>" +
"\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>148</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Kunde_KdNr#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Kundennummer</cName>" +
"\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>149</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Kontaktperson</cName>" +
"\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>150</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Liefer_StrasseOHNr#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Straße</cName>\r\n      <nMaxlen>40</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>151</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Liefer_HausNr#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Hausnummer</cName>\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>152</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Adresse 2</cName>\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>153</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Liefer_PLZ#$</cWert>" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>PLZ</cName>\r\n      <nMaxlen>10</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>154</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Kunde_Liefer_Ort#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Stadt</cName>" +
"\r\n      <nMaxlen>50</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>155</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Liefer_LandISO#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Land</cName>\r\n      <nMaxlen>2</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>156</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Empfängernummer</cName>\r\n      <nMaxlen>15</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>157</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_EMail#$</cWert>" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Emailadresse</cName>\r\n      <nMaxlen>255</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>158</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Kunde_Tel#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Telefonnummer</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>159</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Kunde_UStID#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Umsatzsteuer-ID</cName>\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>160</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Matchcode</cName>\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>161</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Zusatztext 1 (Kundennummer)</cName>" +
"\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>162</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Zusatztext 2</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>163</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Zusatztext 3</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>164</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Zustellbemerkung</cName>" +
"\r\n      <nMaxlen>50</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>165</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Notiz</cName>" +
"\r\n      <nMaxlen>60</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>166</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Empfänger Kundennummer</cName>" +
"\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>167</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>168</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Mobilfunknummer</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>169</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>ISO State oder County</cName>" +
"\r\n      <nMaxlen>9</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>170</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Additional Address 2</cName>" +
"\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>171</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Receiver Reference Number</cName>" +
"\r\n      <nMaxlen>35</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>172</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Fax#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Fax</cName>\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>173</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Zeilenumbruch#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Leerzeile (ab hier Satzart Packstück)</cName>\r\n      <nMaxlen>0</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>174</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Lieferschein_InterneNummer#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Ordnungsnummer</cName>" +
"\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>175</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>DPEE-ITEM</cStandardWert>" +
"\r\n      <cName>Satzart</cName>\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>176</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Lieferschein_Gewicht#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Gewicht des Packstückes in kg</cName>\r\n      <nMaxlen>22</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>177</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Länge des Packstückes in cm</cName>" +
"\r\n      <nMaxlen>22</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>178</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Breite des Packstückes in cm</cName>" +
"\r\n      <nMaxlen>22</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>179</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Höhe des Packstückes in cm</cName>" +
"\r\n      <nMaxlen>22</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>180</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Packstück Beschreibung</cName>" +
"\r\n      <nMaxlen>60</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>181</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>PK</cStandardWert>" +
"\r\n      <cName>Packart/Kolliträger</cName>\r\n      <nMaxlen>5</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>182</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Packstückreferenz</cName>\r\n      <nMaxlen>35</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n  </tAdressExportFelder>\r\n</tAdressExportVorlage>", false);

                // Second template, named with the suffix Nachnahme. It repeats the first template
                // field for field except for four fields. Field 11 (Service Nachnahme) defaults to
                // 1 instead of 0. Fields 12, 13 and 14 take the placeholders
                // $#Auftrag_Nachnahmebetrag#$ (max 22), $#Auftrag_NachnahmeWaehrung#$ (max 3) and
                // $#Auftrag_NachnahmeArt#$ (max 25). A change to any shared field, such as a
                // length or a placeholder, has to be made in both strings to keep the two
                // templates in step. The trailing false argument is the same as in the first call.
                melveFen.Classes.Versanddaten.ImportOhneKonvertierung("<?xml version=\"1.0\" encoding=\"utf-8\"?>" +
"\r\n<tAdressExportVorlage xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">" +
"\r\n  <cName>Intraship 5.7 Inland Nachnahme</cName>\r\n  <cBeschreibung>Für den nationalen Versand mit dem Produktcode EPN</cBeschreibung>\r\n  <cTrennzeichen>|</cTrennzeichen>" +
"\r\n  <cKomma>.</cKomma>\r\n  <nKopfzeile>0</nKopfzeile>\r\n  <nZusatzzeile>0</nZusatzzeile>\r\n  <tAdressExportFelder>\r\n    <Feld>" +
"\r\n      <nFeldNr>0</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Lieferschein_InterneNummer#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Ordnungsnummer (ab hier Satzart Sendung)</cName>\r\n      <nMaxlen>10</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>1</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>DPEE-SHIPMENT</cStandardWert>\r\n      <cName>Satzart</cName>" +
"\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>2</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>EPN</cStandardWert>\r\n      <cName>Produktcode</cName>" +
"\r\n      <nMaxlen>6</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>3</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Lieferschein_Datum_YYYYMMDD#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Sendungsdatum</cName>\r\n      <nMaxlen>8</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>4</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Lieferschein_Gewicht#$</cWert>" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Summe Gewicht</cName>\r\n      <nMaxlen>22</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>5</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Summe Volumen</cName>\r\n      <nMaxlen>22</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>6</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Versicherungswert</cName>" +
"\r\n      <nMaxlen>22</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>7</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Versicherungswährung</cName>" +
"\r\n      <nMaxlen>3</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>8</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Lieferschein_Nummer#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Sendungsreferenz</cName>" +
"\r\n      <nMaxlen>35</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>9</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>10</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Senderreferenz</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>11</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>1</cStandardWert>" +
"\r\n      <cName>Service Nachnahme</cName>\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>12</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Auftrag_Nachnahmebetrag#$</cWert>" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Nachnahme Wert</cName>\r\n      <nMaxlen>22</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>13</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Auftrag_NachnahmeWaehrung#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Nachnahme Währung</cName>" +
"\r\n      <nMaxlen>3</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>14</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Auftrag_NachnahmeArt#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Nachnahme Typ</cName>\r\n      <nMaxlen>25</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>15</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Service Unfrei</cName>\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>16</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Service Express10</cName>\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>17</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Service Express12</cName>\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>18</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Express9</cName>\r\n      <nMaxlen>1</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>19</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Gefahrgut</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>20</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Höherversicherung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>21</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Sperrgut</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>22</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Sperrgut Typ</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>23</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Nachtservice</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>24</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Zustelldatum</cName>" +
"\r\n      <nMaxlen>8</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>25</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Warenwert</cName>" +
"\r\n      <nMaxlen>22</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>26</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Warenwertwährung</cName>" +
"\r\n      <nMaxlen>3</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>27</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Sperrgut Alt</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>28</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Gefahrgutklasse</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>29</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Handelsbedingungen</cName>" +
"\r\n      <nMaxlen>3</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>30</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Sendungstyp für besondere Typen von Sendungen</cName>" +
"\r\n      <nMaxlen>3</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>31</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Empfänger zahlt</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>32</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Samstagszustellung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>33</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>VT</cStandardWert>" +
"\r\n      <cName>Teilnahme</cName>\r\n      <nMaxlen>2</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>34</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Service beleglose Nachnahme</cName>\r\n      <nMaxlen>1</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>35</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Zeitpunktzustellung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>36</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Uhrzeit für Zeitpunktzustellung</cName>" +
"\r\n      <nMaxlen>4</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>37</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Sonderfrühzustellung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>38</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Nachmittagszustellung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>39</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Abendzustellung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>40</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Sonn- und Feiertagszustellung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>41</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service EPN Mehrpaket</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>42</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Express</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>43</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Eigenhändig</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>44</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Rückschein</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>45</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Samstagsabholung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>46</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Spätabholung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>47</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Abliefernachweis</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>48</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Unfrei Zahlungtyp</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>49</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Unfrei Kundennummer/Abrechnungsnummer</cName>" +
"\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>50</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Kennzahl Fracht in Straße</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>51</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Selbstabholung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>52</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Economy</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>53</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Premium</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>54</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Seepaket</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>55</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Rolle ohne Beförderungshilfe</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>56</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Anzahl International</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>57</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Vorausverfügung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>58</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Vorausverfügung Typ</cName>" +
"\r\n      <nMaxlen>6</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>59</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Vorausverfügung Transport</cName>" +
"\r\n      <nMaxlen>4</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>60</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>61</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>62</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>63</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>64</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>65</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>66</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>67</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>68</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>69</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>70</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>71</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>72</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Servive GoGreen</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>73</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service SMSAVISO</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>74</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Identitätsprüfung Extra</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>75</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Proaktive Prüfung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>76</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Identitäts- und Altersprüfung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>77</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service BYPASS</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>78</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service DIRECTINJECTION</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>79</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Vertragsvorlagen</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>80</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>81</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Teillieferung</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>82</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Delivery on Time From (hour value)</cName>" +
"\r\n      <nMaxlen>2</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>83</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Delivery on Time From (minute value)</cName>" +
"\r\n      <nMaxlen>2</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>84</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Delivery on Time To (hour value)</cName>" +
"\r\n      <nMaxlen>2</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>85</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Delivery on Time To (minute value)</cName>" +
"\r\n      <nMaxlen>2</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>86</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Hold at Facility</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>87</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Handover to Broker</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>88</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Bonded Shipments</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>89</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Breakbulk</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>90</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Storage at Facility</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>91</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Dispo of Nondeliverable</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>92</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service no Part Delivery</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>93</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Delivery Notification</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>94</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Servive NDS</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>95</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Distribute</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>96</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Duties Taxes Paid</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>97</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Split VAT Billing</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>98</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Stretch</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>99</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service remote Area Delivery</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>100</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Transport Collection</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>101</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Prealert Notification</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>102</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Drop at Facility</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>103</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Ident Premium</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>104</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Service Sendungs Avise</cName>" +
"\r\n      <nMaxlen>1</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>105</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Zeilenumbruch#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Leerzeile (ab hier Satzart Absender)</cName>\r\n      <nMaxlen>0</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>106</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Lieferschein_InterneNummer#$</cWert>" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Ordnungsnummer</cName>\r\n      <nMaxlen>10</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>107</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>DPEE-SENDER</cStandardWert>\r\n      <cName>Satzart</cName>" +
"\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>108</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>EKP</cName>" +
"\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>109</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Firma_Name#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Firmenname</cName>\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>110</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Firmenname Zusatz</cName>\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>111</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Firma_Inhaber#$</cWert>" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Kontaktperson</cName>\r\n      <nMaxlen>30</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>112</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Firma_StrasseOHNr#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Straße</cName>" +
"\r\n      <nMaxlen>40</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>113</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Firma_HausNr#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Hausnummer</cName>\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>114</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>zus. Adressinfo</cName>\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>115</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Firma_PLZ#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>PLZ</cName>\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>116</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Firma_Ort#$</cWert>" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Stadt</cName>\r\n      <nMaxlen>50</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>117</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />" +
"\r\n      <cSuffix />\r\n      <cStandardWert>DE</cStandardWert>\r\n      <cName>Ländercode</cName>\r\n      <nMaxlen>3</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>118</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Bemerkung</cName>\r\n      <nMaxlen>60</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>119</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Firma_EMail#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Email</cName>" +
"\r\n      <nMaxlen>255</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>120</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Firma_Tel#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Telefonnummer</cName>\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>121</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Code Branch</cName>\r\n      <nMaxlen>2</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>122</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Zusatztext 1</cName>\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>123</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Zusatztext 2</cName>\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>124</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Zusatztext 3</cName>\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>125</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>\r\n      <nMaxlen>6</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>126</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>\r\n      <nMaxlen>10</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>127</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Bank_BLZ#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Bankleitzahl</cName>" +
"\r\n      <nMaxlen>15</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>128</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Bank_KontoNr#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Kontonummer</cName>\r\n      <nMaxlen>15</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>129</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Bank_Institut#$</cWert>" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Bankname</cName>\r\n      <nMaxlen>30</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>130</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Bank_Inhaber#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Kontoinhaber</cName>" +
"\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>131</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Lieferschein_Nummer#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Verwendungszweck</cName>\r\n      <nMaxlen>70</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>132</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>\r\n      <nMaxlen>7</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>133</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>\r\n      <nMaxlen>4</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>134</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Firma_UStID#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Umsatzsteuer-ID</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>135</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Bank_IBAN#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>IBAN-Code</cName>\r\n      <nMaxlen>34</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>136</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Bank_BIC#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>BIC/SWIFT Code</cName>\r\n      <nMaxlen>11</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>137</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Mobiltelefonnummer</cName>\r\n      <nMaxlen>20</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>138</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Customer Registration Nr.</cName>" +
"\r\n      <nMaxlen>8</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>139</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Additional Address 2</cName>" +
"\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>140</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Customer Reference Number</cName>" +
"\r\n      <nMaxlen>35</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>141</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Firma_Fax#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Fax</cName>\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>142</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Zeilenumbruch#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Leerzeile (ab hier Satzart Empfänger)</cName>\r\n      <nMaxlen>0</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>143</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Lieferschein_InterneNummer#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Ordnungsnummer</cName>" +
"\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>144</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>DPEE-RECEIVER</cStandardWert>" +
"\r\n      <cName>Satzart</cName>\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>145</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Liefer_VornameName#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Firmenname</cName>\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>146</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Rechnung_Firma#$</cWert>" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Firmenname 2</cName>\r\n      <nMaxlen>30</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>147</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Kunde_Liefer_Firmenzusatz#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Firmenname 3</cName>" +
"\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>148</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Kunde_KdNr#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Kundennummer</cName>" +
"\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>149</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Kontaktperson</cName>" +
"\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>150</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Liefer_StrasseOHNr#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Straße</cName>\r\n      <nMaxlen>40</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>151</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Liefer_HausNr#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Hausnummer</cName>\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>152</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Adresse 2</cName>\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>153</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Liefer_PLZ#$</cWert>" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>PLZ</cName>\r\n      <nMaxlen>10</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>154</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Kunde_Liefer_Ort#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Stadt</cName>" +
"\r\n      <nMaxlen>50</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>155</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Liefer_LandISO#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Land</cName>\r\n      <nMaxlen>2</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>156</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Empfängernummer</cName>\r\n      <nMaxlen>15</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>157</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Kunde_EMail#$</cWert>" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Emailadresse</cName>\r\n      <nMaxlen>255</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>158</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Kunde_Tel#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Telefonnummer</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>159</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Kunde_UStID#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Umsatzsteuer-ID</cName>\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>160</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Matchcode</cName>\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>161</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />" +
"\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Zusatztext 1 (Kundennummer)</cName>" +
"\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>162</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Zusatztext 2</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>163</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Zusatztext 3</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>164</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Zustellbemerkung</cName>" +
"\r\n      <nMaxlen>50</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>165</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Notiz</cName>" +
"\r\n      <nMaxlen>60</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>166</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Empfänger Kundennummer</cName>" +
"\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>167</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Leerfeld</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>168</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Mobilfunknummer</cName>" +
"\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>169</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>ISO State oder County</cName>" +
"\r\n      <nMaxlen>9</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>170</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Additional Address 2</cName>" +
"\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>171</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Receiver Reference Number</cName>" +
"\r\n      <nMaxlen>35</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>172</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert>$#Kunde_Fax#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />" +
"\r\n      <cName>Fax</cName>\r\n      <nMaxlen>20</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>173</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Zeilenumbruch#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Leerzeile (ab hier Satzart Packstück)</cName>\r\n      <nMaxlen>0</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>174</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert>$#Lieferschein_InterneNummer#$</cWert>\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Ordnungsnummer</cName>" +
"\r\n      <nMaxlen>10</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>175</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>DPEE-ITEM</cStandardWert>" +
"\r\n      <cName>Satzart</cName>\r\n      <nMaxlen>30</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>" +
"\r\n      <nFeldNr>176</nFeldNr>\r\n      <cPrefix />\r\n      <cWert>$#Lieferschein_Gewicht#$</cWert>\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Gewicht des Packstückes in kg</cName>\r\n      <nMaxlen>22</nMaxlen>" +
"\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>177</nFeldNr>\r\n      <cPrefix />" +
"\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Länge des Packstückes in cm</cName>" +
"\r\n      <nMaxlen>22</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>178</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Breite des Packstückes in cm</cName>" +
"\r\n      <nMaxlen>22</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>179</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Höhe des Packstückes in cm</cName>" +
"\r\n      <nMaxlen>22</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>180</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert />\r\n      <cName>Packstück Beschreibung</cName>" +
"\r\n      <nMaxlen>60</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>\r\n    <Feld>\r\n      <nFeldNr>181</nFeldNr>" +
"\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />\r\n      <cStandardWert>PK</cStandardWert>" +
"\r\n      <cName>Packart/Kolliträger</cName>\r\n      <nMaxlen>5</nMaxlen>\r\n      <cZusatzzeile />\r\n    </Feld>" +
"\r\n    <Feld>\r\n      <nFeldNr>182</nFeldNr>\r\n      <cPrefix />\r\n      <cWert />\r\n      <cSuffix />" +
"\r\n      <cStandardWert />\r\n      <cName>Packstückreferenz</cName>\r\n      <nMaxlen>35</nMaxlen>\r\n      <cZusatzzeile />" +
"\r\n    </Feld>\r\n  </tAdressExportFelder>\r\n</tAdressExportVorlage>", false);





            }
            catch (Exception ex)
            {
                // Catches every exception type raised by DebugOut, SetupConnection or either
                // import, and passes the exception object unchanged to
                // lormeDor.cylatroErrorHandler.Show. No exception reaches the caller after this
                // point, unless Show itself throws. The caller learns about the failure only
                // through the return value below.
                lormeDor.cylatroErrorHandler.Show(ex);
                // A return value of 1 tells the caller that at least one step threw. It does not
                // say which step, so the first template may or may not have been imported when
                // this value is returned.
                return 1;
            }
            // This line is reached only when DebugOut, SetupConnection and both
            // ImportOhneKonvertierung calls all finished without throwing. A return value of 0
            // therefore means both template strings were handed over in full.
            return 0;
        }




    }
}
