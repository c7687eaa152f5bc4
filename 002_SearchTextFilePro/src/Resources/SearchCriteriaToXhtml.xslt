<?xml version="1.0" encoding="utf-8"?>
<!--
  Turns the searchCriteria element that SearchCriteria.WriteXml writes (structure in
  SearchCriteriaFileSchema.xsd) into an XHTML summary. Loaded from a string by
  SearchCriteria.AsHtml, so it stands alone: no include, import or document().
  Booleans in the input are True/False. Labels come in as parameters; the parameter names
  for the criteria are those ExportResultsHelper passes to the HTML report.
-->
<xsl:stylesheet version="1.0"
    xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns="http://www.w3.org/1999/xhtml">

  <xsl:output method="xml" omit-xml-declaration="yes" indent="yes"
      doctype-public="-//W3C//DTD XHTML 1.0 Strict//EN"
      doctype-system="http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd"/>

  <xsl:param name="lang"/>
  <xsl:param name="cssStyle"/>
  <xsl:param name="yesLabel"/>
  <xsl:param name="noLabel"/>
  <xsl:param name="patternTypeExactMatch"/>
  <xsl:param name="patternTypeApproximateMatch"/>
  <xsl:param name="patternTypeFileSystemNamePattern"/>
  <xsl:param name="patternTypeRegularExpression"/>
  <xsl:param name="patternTypeDescriptionExactMatch"/>
  <xsl:param name="patternTypeDescriptionApproximateMatch"/>
  <xsl:param name="patternTypeDescriptionFileSystemNamePattern"/>
  <xsl:param name="patternTypeDescriptionRegularExpression"/>
  <xsl:param name="nameFilterBehaviourSearch"/>
  <xsl:param name="nameFilterBehaviourSkip"/>
  <xsl:param name="nameFilterBehaviourDescriptionSearch"/>
  <xsl:param name="nameFilterBehaviourDescriptionSkip"/>
  <xsl:param name="reportTitle"/>
  <xsl:param name="pathsSearchedLabel"/>
  <xsl:param name="pathsNotSelectedLabel"/>
  <xsl:param name="subfoldersRecursionEnabledLabel"/>
  <xsl:param name="maxRecursionDepthLabel"/>
  <xsl:param name="backtrackAtFirstMatchEnabledLabel"/>
  <xsl:param name="folderNameFiltersAppliedLabel"/>
  <xsl:param name="fileNameFiltersAppliedLabel"/>
  <xsl:param name="contentFilterAppliedLabel"/>
  <xsl:param name="caseSensitiveEnabledLabel"/>
  <xsl:param name="matchEntireWordsOnlyLabel"/>
  <xsl:param name="skipFileAfterFirstMatchLabel"/>
  <xsl:param name="replacementExpressionLabel"/>
  <xsl:param name="fileEncodingLabel"/>

  <xsl:template match="/">
    <html lang="{$lang}" xml:lang="{$lang}">
      <head>
        <meta http-equiv="Content-Type" content="text/html; charset=utf-8"/>
        <title><xsl:value-of select="$reportTitle"/></title>
        <!-- Not escaped, so that '>' in selectors stays a selector. -->
        <style type="text/css"><xsl:value-of select="$cssStyle" disable-output-escaping="yes"/></style>
      </head>
      <body>
        <h1><xsl:value-of select="$reportTitle"/></h1>
        <xsl:apply-templates select="searchCriteria"/>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="searchCriteria">
    <table class="criteria">
      <tr>
        <th><xsl:value-of select="$pathsSearchedLabel"/></th>
        <td>
          <xsl:choose>
            <xsl:when test="pathsToSearch/path">
              <ul><xsl:for-each select="pathsToSearch/path"><li><xsl:value-of select="."/></li></xsl:for-each></ul>
            </xsl:when>
            <xsl:otherwise><xsl:value-of select="$pathsNotSelectedLabel"/></xsl:otherwise>
          </xsl:choose>
        </td>
      </tr>
      <tr>
        <th><xsl:value-of select="$subfoldersRecursionEnabledLabel"/></th>
        <td><xsl:call-template name="yesNo"><xsl:with-param name="value" select="subfoldersRecursion"/></xsl:call-template></td>
      </tr>
      <xsl:if test="maxRecursionDepth">
        <tr>
          <th><xsl:value-of select="$maxRecursionDepthLabel"/></th>
          <td><xsl:value-of select="maxRecursionDepth"/></td>
        </tr>
      </xsl:if>
      <tr>
        <th><xsl:value-of select="$backtrackAtFirstMatchEnabledLabel"/></th>
        <td><xsl:call-template name="yesNo"><xsl:with-param name="value" select="backtrackAtFirstMatch"/></xsl:call-template></td>
      </tr>
      <xsl:if test="folderNameFilters/nameFilter">
        <tr>
          <th><xsl:value-of select="$folderNameFiltersAppliedLabel"/></th>
          <td><ul><xsl:apply-templates select="folderNameFilters/nameFilter"/></ul></td>
        </tr>
      </xsl:if>
      <xsl:if test="fileNameFilters/nameFilter">
        <tr>
          <th><xsl:value-of select="$fileNameFiltersAppliedLabel"/></th>
          <td><ul><xsl:apply-templates select="fileNameFilters/nameFilter"/></ul></td>
        </tr>
      </xsl:if>
      <xsl:if test="content_search_criteria/patterns/pattern">
        <tr>
          <th><xsl:value-of select="$contentFilterAppliedLabel"/></th>
          <td><xsl:apply-templates select="content_search_criteria/patterns/pattern"/></td>
        </tr>
        <tr>
          <th><xsl:value-of select="$caseSensitiveEnabledLabel"/></th>
          <td><xsl:call-template name="yesNo"><xsl:with-param name="value" select="content_search_criteria/content_case_sensitive"/></xsl:call-template></td>
        </tr>
        <tr>
          <th><xsl:value-of select="$matchEntireWordsOnlyLabel"/></th>
          <td><xsl:call-template name="yesNo"><xsl:with-param name="value" select="content_search_criteria/entire_words_only"/></xsl:call-template></td>
        </tr>
        <tr>
          <th><xsl:value-of select="$skipFileAfterFirstMatchLabel"/></th>
          <td><xsl:call-template name="yesNo"><xsl:with-param name="value" select="contentPatternSkipFileAfterFirstMatch"/></xsl:call-template></td>
        </tr>
        <xsl:if test="contentPatternFileEncoding">
          <tr>
            <th><xsl:value-of select="$fileEncodingLabel"/></th>
            <td><xsl:value-of select="contentPatternFileEncoding"/></td>
          </tr>
        </xsl:if>
        <!-- A replacement without a content pattern is not applied, so it is shown only here.
             The cell, not a span, holds it: an empty replacement gives an empty element. -->
        <xsl:if test="replacementExpression">
          <tr>
            <th><xsl:value-of select="$replacementExpressionLabel"/></th>
            <td class="text"><xsl:value-of select="replacementExpression"/></td>
          </tr>
        </xsl:if>
      </xsl:if>
    </table>
  </xsl:template>

  <xsl:template match="nameFilter">
    <li>
      <xsl:choose>
        <xsl:when test="nameFilterBehaviour = $nameFilterBehaviourSkip"><xsl:value-of select="$nameFilterBehaviourDescriptionSkip"/></xsl:when>
        <xsl:otherwise><xsl:value-of select="$nameFilterBehaviourDescriptionSearch"/></xsl:otherwise>
      </xsl:choose>
      <xsl:text>: </xsl:text>
      <xsl:apply-templates select="pattern"/>
    </li>
  </xsl:template>

  <xsl:template match="pattern">
    <span class="text"><xsl:value-of select="patternExpression"/></span>
    <span class="patternType">
      <xsl:text> (</xsl:text>
      <xsl:choose>
        <xsl:when test="patternType = $patternTypeExactMatch"><xsl:value-of select="$patternTypeDescriptionExactMatch"/></xsl:when>
        <xsl:when test="patternType = $patternTypeApproximateMatch"><xsl:value-of select="$patternTypeDescriptionApproximateMatch"/></xsl:when>
        <xsl:when test="patternType = $patternTypeFileSystemNamePattern"><xsl:value-of select="$patternTypeDescriptionFileSystemNamePattern"/></xsl:when>
        <xsl:otherwise><xsl:value-of select="$patternTypeDescriptionRegularExpression"/></xsl:otherwise>
      </xsl:choose>
      <xsl:text>)</xsl:text>
    </span>
  </xsl:template>

  <xsl:template name="yesNo">
    <xsl:param name="value"/>
    <xsl:choose>
      <xsl:when test="$value = 'True'"><xsl:value-of select="$yesLabel"/></xsl:when>
      <xsl:otherwise><xsl:value-of select="$noLabel"/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>

</xsl:stylesheet>
